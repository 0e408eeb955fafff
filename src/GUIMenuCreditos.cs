/*
 * Draws the credits screen each frame with immediate-mode GUI in the shared virtual coordinate
 * space. It shows a header, three name and role pairs taken from the inherited nomes and funcoes
 * arrays, and a footer. Except on OUYA, it also shows buttons that open external profile pages.
 * Start loads the interface skin and layout, OnEnable prepares the OUYA skin and reports the
 * screen view, and both Update and the on-screen back button leave through Fechar.
 */
using UnityEngine;

[System.Serializable]
public class GUIMenuCreditos : MenuCreditos //declare this class as Serializable
{
	#region Variaveis
		private GUIRects guiRects;
		
		private GUISkin guiSkin, ouyaSkin;
		
	#endregion
	
	// Se for necessario utilizar, crie-o.
	// Nunca apague um metodo herdando de uma classe pai!!!
	//template method
	
	#region Metodos

		// Use this for initialization
		public override void Start ()
		{
			guiSkin = Resources.Load("Skins/Interface") as GUISkin;
			
			guiRects = GUIRects.GetInstance();
		}

		public override void OnEnable ()
		{
			base.OnEnable();
			// The OUYA skin is loaded only for that device type, which is the only case where
			// OuyaGUI is called.
			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
				ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
			AnalyticsHelper.SendScreenView("Menu Créditos");
		}
		
		// OnGUI é executado durante a etapa de renderização (para cada frame renderizado)
		public override void OnGUI ()
		{	
			GUI.matrix = guiRects.matrix;
			
			// OuyaGUI switches GUI.skin to the OUYA skin to draw the button legend, so the
			// interface skin is applied afterwards for the rest of the screen.
			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			{
				OuyaGUI();
				GUI.FocusControl(GUIGamepad.GetBotaoAtivo());
			}
			
			// inicia a gui
			if(guiSkin) GUI.skin = guiSkin;
			
			GUI.BeginGroup(guiRects.grCreditos);
			
				GUI.Box(guiRects.bgBoxMenus, "", "boxBgTransparente");
			
				GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.CREDITOS), "textoGrandeCentro");
				GUI.Label(new Rect(271,206,738,4), "", "4x4branco");
				
				GUI.Label(new Rect(0, 224, 1280, 70),cabecalho, "textoComum70centro");
				
				// Indexes 0 to 2 are read from nomes and funcoes, so both must hold at least three
				// entries.
				GUI.Label(new Rect(174, 369, 266, 46),nomes[0].ToString(), "textoComum40centro");
				GUI.Label(new Rect(150, 407, 314, 30),funcoes[0].ToString(), "textoComum30centro");
				
				// Each social button is a 90 by 90 button with a 64 by 64 group drawn over it. The
				// group clips a 256 by 128 icon sheet, and the label's negative offset picks one
				// 64-pixel cell; for example, -130 shows the third cell of the top row.
				if(GameInfo.GetTipoAndroid() != TipoAndroid.OUYA)
				{
					if(GUI.Button(new Rect(260,450,90,90), "", "botao")) Application.OpenURL("http://developer-blog.example/");
					GUI.BeginGroup(new Rect(273,460,64,64));
					
						GUI.Label(new Rect(-2,0,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
					
					if(GUI.Button(new Rect(910,450,90,90), "", "botao")) Application.OpenURL("http://www.youtube.com/user/SampleArtist");
					GUI.BeginGroup(new Rect(923,460,64,64));
					
						GUI.Label(new Rect(-66,0,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
					
					if(GUI.Button(new Rect(970,600,90,90), "", "botao")) Application.OpenURL("https://twitter.com/SampleStudio");
					GUI.BeginGroup(new Rect(983,610,64,64));
					
						GUI.Label(new Rect(-130,0,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
					
					if(GUI.Button(new Rect(880,600,90,90), "", "botao")) Application.OpenURL("https://www.facebook.com/SampleStudio");
					GUI.BeginGroup(new Rect(893,610,64,64));
					
						GUI.Label(new Rect(-194,0,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
					
					if(GUI.Button(new Rect(220,600,90,90), "", "botao")) Application.OpenURL("http://www.youtube.com/user/SampleStudio");
					GUI.BeginGroup(new Rect(233,610,64,64));
					
						// This uses the same -66 cell as the earlier button, so both buttons show
						// the same icon.
						GUI.Label(new Rect(-66,0,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
					
					if(GUI.Button(new Rect(310,600,90,90), "", "botao")) Application.OpenURL("https://plus.google.com/100000000000000000000/posts");
					GUI.BeginGroup(new Rect(323,610,64,64));
					
						// A vertical offset of -64 selects a cell from the sheet's lower row.
						GUI.Label(new Rect(-4,-64,256,128), "", "iconesSociais");
						
					GUI.EndGroup();
				}
				
				GUI.Label(new Rect(475, 369, 330, 46),nomes[1].ToString(), "textoComum40centro");
				GUI.Label(new Rect(473, 467, 334, 30),funcoes[1].ToString(), "textoComum30centro");
				
				GUI.Label(new Rect(799, 369, 306, 46),nomes[2].ToString(), "textoComum40centro");
				GUI.Label(new Rect(838, 407, 230, 30),funcoes[2].ToString(), "textoComum30centro");
				
				GUI.Label(new Rect(271, 570, 738, 4), "", "4x4branco");
				
				GUI.Label(new Rect(344, 592, 594, 108), rodape, "textoComum30centro");
					
			GUI.EndGroup();
			
			// The button is hidden on desktop players and when a gamepad is in use; there, the
			// Back button in Update is the way out.
			if(Application.platform != RuntimePlatform.OSXPlayer && 
				Application.platform != RuntimePlatform.WindowsPlayer && 
				!GameInfo.UtilizandoGamepad())
			{
				GUI.BeginGroup(guiRects.btVoltar);
					if(GUI.Button(new Rect(0,0,109,94), "", "botao")) Fechar();
					
					GUI.Label(new Rect(24,24,54,40), "", "setaParaEsquerda");
				
				GUI.EndGroup();
			}

		}

		public override void OuyaGUI ()
		{
			GUI.skin = ouyaSkin;			
			GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
		}

		public override void Update ()
		{
			if(Input.GetButtonDown("Back")) Fechar();
		}
	#endregion
}

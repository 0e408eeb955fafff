/*
 * Draws the achievements screen with immediate-mode GUI each frame, scaled by the shared GUIRects
 * matrix, and lists every entry of the inherited conquistas array inside a vertical scroll view.
 * Three sources change the one scroll offset, posicaoDoScroll: touch drags on an invisible
 * RepeatButton, the decaying inertia value deltaScroll, and the OUYA vertical axis read in Update.
 * OnEnable puts the list back at the top each time the menu is shown. Start must have run before
 * OnGUI, since it fills guiRects, textos and the list height.
 */
using UnityEngine;

[System.Serializable]
public class GUIMenuConquistas : MenuConquistas 
{

	#region Variaveis

		private GUIRects guiRects;
		private GUISkin guiSkin, ouyaSkin;
		/// <summary>
		/// It is initialised with a Vector3, which converts implicitly to Vector2; this class only
		/// ever changes y.
		/// </summary>
		private Vector2 posicaoDoScroll = Vector3.zero;
		/// <summary>
		/// Holds the last touch drag in pixels, and keeps scrolling the list after release until it
		/// decays.
		/// </summary>
		private float deltaScroll;
		
		private int hListaConquistas;

		private Textos textos;
	#endregion

	
	#region Metodos

		// Use this for initialization
		public override void Start ()
		{
			guiSkin = Resources.Load("Skins/Interface") as GUISkin;
			
			guiRects = GUIRects.GetInstance();

			// Each achievement row is 120 units tall, so the content height is the row count times
			// 120; for example, 15 achievements give 1800. It is computed once here, so it does
			// not follow later changes to conquistas.
			hListaConquistas = 120 * conquistas.Length;

			textos = Textos.GetInstance();
		}

		public override void OnEnable ()
		{
			base.OnEnable();
			posicaoDoScroll.y = 0;
			deltaScroll = 0;
			// The OUYA skin is loaded only on that device type, which is the only case where
			// OuyaGUI runs.
			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
				ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
			AnalyticsHelper.SendScreenView("Menu Conquistas");
		}
		
		// OnGUI é executado durante a etapa de renderização (para cada frame renderizado)
		public override void OnGUI ()
		{
			GUI.matrix = guiRects.matrix;
		
			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			{
				OuyaGUI();
				GUI.FocusControl(GUIGamepad.GetBotaoAtivo());
			}
			
			// inicia a gui
			if(guiSkin) GUI.skin = guiSkin;
			
			
			GUI.BeginGroup(guiRects.grStats);
			
				// An invisible repeat button over the list area returns true while it is held, so
				// touch motion is read only when the press lands on the list.
				if(GUI.RepeatButton(new Rect(162,210,910,506), "", GUIStyle.none))
				{
					Touch touch = new Touch();
					if(Input.touchCount > 0)
					{
						touch = Input.GetTouch(0);
						if(touch.phase == TouchPhase.Moved)
						{
							deltaScroll = touch.deltaPosition.y;
							
							posicaoDoScroll.y = posicaoDoScroll.y + deltaScroll;
						}
					}
				}
				else if(deltaScroll != 0)
				{
					// After release the delta decays at 5 per second times the frame time. At 0.02
					// s per frame, 10 becomes 9 and then 8.1, and each value is still added to the
					// offset.
					deltaScroll = deltaScroll - deltaScroll * 5 * Time.deltaTime;
					posicaoDoScroll.y = posicaoDoScroll.y + deltaScroll;
				}

				GUI.Box(guiRects.bgBoxConquistas, "", "boxBgTransparente");
			
				GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.CONQUISTAS), "textoGrandeCentro");
				
				GUI.Label(new Rect(162,206,924,4), "", "4x4branco");

				if(GameCenterHelper.Logado())
				{
					GUI.BeginGroup(guiRects.btSocial);
						if(GUI.Button(new Rect(0,0,100,100), "", "botao"))
							AbrirSocial();

					GUI.EndGroup();
				}
				
				
                // The viewport is 506 tall against a content height of hListaConquistas. The
                // returned offset is stored back so scrollbar changes persist into the next
                // frame's touch and axis updates.
                posicaoDoScroll = GUI.BeginScrollView(new Rect(162,210,974,506), posicaoDoScroll, new Rect(0,0,740,hListaConquistas));
                
                	int x = 0;
                	foreach(Conquista c in conquistas)
                	{
						// Only rows whose bottom edge lies between the offset and 626 below it are
						// drawn. With the offset at 300, row 0 (bottom edge 120) is skipped and
						// row 2 (bottom edge 360) is drawn.
						if(x*120+120 > posicaoDoScroll.y && x*120+120 < posicaoDoScroll.y+626)
						{
		                    GUI.BeginGroup(new Rect(0,x*120,924,120));

		                    if(c.conquistada)
		                   	{
			                    GUI.Box(new Rect(0,0,924,120),"","bgFaixaHorizontal");

			                    GUI.Label(new Rect(4,4,108,108), c.img, GUIStyle.none);

			                    GUI.Label(new Rect(130,10,530,50), textosConquistas.GetNome(c.codigo), "textoMedioGrandeEsquerda");
								GUI.Label(new Rect(130,60,530,64), textosConquistas.GetDescricaoReplace(c.codigo, c.valor), "textoNormalEsquerda");
								
								// The "0,0" format groups thousands and keeps at least two digits,
								// so 1500 gives 1,500 and 5 gives 05.
								GUI.Label(new Rect(766,50,160,30), c.premio.ToString("0,0"), "textoMedioEsquerda");
							}
							else
							{
								GUI.Box(new Rect(0,0,924,120),"","bgFaixaHorizontalPB");
								GUI.Label(new Rect(4,4,108,108), "", "iconeConquistaPB");
								
								// Hidden locked entries show placeholder texts and question marks
								// instead of the real name, description and prize.
								if(c.escondida)
								{
									GUI.Label(new Rect(130,10,530,50), "<color='silver'>" + textos.GetTexto(TextosEnum.DESCONHECIDO) + "</color>", "textoMedioGrandeEsquerda");
									GUI.Label(new Rect(130,60,530,64), "<color='silver'>" + textos.GetTexto(TextosEnum.FR003) + "</color>", "textoNormalEsquerda");
									GUI.Label(new Rect(766,50,160,30), "<color='silver'>?????</color>", "textoMedioGrandeEsquerda");
								}
								else
								{
									GUI.Label(new Rect(130,10,530,50), "<color='silver'>" + textosConquistas.GetNome(c.codigo) + "</color>", "textoMedioGrandeEsquerda");
									GUI.Label(new Rect(130,60,530,64), "<color='silver'>" + textosConquistas.GetDescricaoReplace(c.codigo, c.valor) + "</color>", "textoNormalEsquerda");
									GUI.Label(new Rect(766,50,160,30), "<color='silver'>" + c.premio.ToString("0,0") + "</color>", "textoMedioEsquerda");
								}
							}

							GUI.Label(new Rect(712,34,50,50), "", "moeda");

		                    GUI.Label(new Rect(112,56,584,4), "", "4x4branco");
		                    
		                    GUI.Label(new Rect(696,0,4,120), "", "4x4branco");

		                    GUI.EndGroup();
	                    }
	                    x++;
                	}
                    
                GUI.EndScrollView();
					
				GUI.Label(new Rect(162,712,924,4), "", "4x4branco");
				
				
			GUI.EndGroup();
			
			// The on-screen back button is left out on desktop players and when a gamepad is in
			// use; in those cases the Back button in Update still closes the menu.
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

			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			{
				if(Input.GetAxis("Vertical") != 0)
				{
					// A positive axis value lowers the offset, moving toward the top of the list;
					// full deflection moves it 20 units per frame.
					posicaoDoScroll.y = posicaoDoScroll.y - Input.GetAxis("Vertical") * 20;
                }
			}
		}
	#endregion
}

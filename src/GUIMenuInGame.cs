/*
 * Draws the in-match pause overlay and pause button, and maps gamepad input onto them. While
 * paused, each OnGUI pass rebuilds the list of focusable button names, gives every button a
 * matching control name and hands the list to GUIGamepad for focus movement. Update then activates
 * the focused name through AcionarBotao, whose switch must use the same names. The flags
 * desistindo and desistiu choose between the normal pause menu and the quit confirmation, and the
 * inherited opcoes supplies the audio and vibration states shown on the toggles.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class GUIMenuInGame : MenuInGame 
{
	#region Varáveis

		private GUISkin ouyaSkin;

		/// <summary>
		/// This UnityScript Array of control names is recreated on every paused OnGUI pass, in the
		/// order the buttons are drawn.
		/// </summary>
		private Array arrayBotoesMenuInGame;
		private GUIRects guiRects;
		private GUISkin guiSkin;
        private Textos textos;
	#endregion

	// Use this for initialization
	public override void Start ()
	{
		if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;

		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		
		guiRects = GUIRects.GetInstance();

        textos = Textos.GetInstance();

		AnalyticsHelper.SendScreenView("In Game");
	}
	

	// OnGUI é executado durante a etapa de renderização (para cada frame renderizado)
	public override void OnGUI ()
	{	
		GUI.matrix = guiRects.matrix;
			
		// The background box is drawn before the interface skin is assigned below.
		if(Pausado())
			GUI.Box(guiRects.bgMenuPause, "");
		
		if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
			OuyaGUI();

		// inicia a gui
		if(guiSkin) GUI.skin = guiSkin;
		
		if(Pausado())
		{
			arrayBotoesMenuInGame = new Array();

			if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
				GUI.FocusControl(GUIGamepad.GetBotaoAtivo());

			// The confirmation dialog shows while a quit has been requested but not yet carried
			// out. Once desistiu is set, the normal pause menu is drawn again.
			if(desistindo && !desistiu)
			{
				GUI.BeginGroup(guiRects.grMenuPause);
					
					GUI.Label(new Rect(0,196,1280,100),textos.GetTexto(TextosEnum.JOGO_EM_PAUSA), "textoGrandeCentro");
					
					GUI.BeginGroup(new Rect(390, 316, 500, 310));
						
						GUI.Box(new Rect(0,0,500,310),"", "boxBgTransparente");
						
						GUI.Label(new Rect(20,40,460,70),textos.GetTexto(TextosEnum.FR014), "textoNormalCentro");

						arrayBotoesMenuInGame.Push("btConfirmarDesistencia");
						// GUI.FocusControl and AcionarBotao look up the name set here, so it must
						// match the pushed string.
						GUI.SetNextControlName("btConfirmarDesistencia");
						if(GUI.Button(new Rect(40,160,180,120),textos.GetTexto(TextosEnum.SIM), "botao")) StartCoroutine(SairDaPartida());
						
						arrayBotoesMenuInGame.Push("btCancelarDesistencia");
						GUI.SetNextControlName("btCancelarDesistencia");
						if(GUI.Button(new Rect(280,160,180,120),textos.GetTexto(TextosEnum.NAO), "botao")) CancelarDesistencia();
						
					GUI.EndGroup();
					
				GUI.EndGroup();

				GUIGamepad.SetArrayBotoesDisponiveis(arrayBotoesMenuInGame);


			}
			else
			{
				GUI.BeginGroup(guiRects.grMenuPause);
			
				GUI.Label(new Rect(0,196,1280,100), textos.GetTexto(TextosEnum.JOGO_EM_PAUSA), "textoGrandeCentro");
				
				GUI.BeginGroup(new Rect(498, 316, 282, 310));
					
					GUI.Box(new Rect(0,0,282,310),"", "boxBgTransparente");
					
					arrayBotoesMenuInGame.Push("btContinuarPartida");
					GUI.SetNextControlName("btContinuarPartida");
					if(GUI.Button(new Rect(13,13,257,94),textos.GetTexto(TextosEnum.RETOMAR), "botao")) 
						PauseToggle();
					
					arrayBotoesMenuInGame.Push("btSairDaPartida");
					GUI.SetNextControlName("btSairDaPartida");
					if(GUI.Button(new Rect(13,109,257,94),textos.GetTexto(TextosEnum.DESISTIR), "botao")) 
						Desistir();
					
					// The audio toggle gets no control name, so gamepad users reach it through
					// Fire1 in Update instead.
					GUI.BeginGroup(new Rect(13, 204, 109, 94));
						if(GUI.Button(new Rect(0, 0, 109, 94), "", "botao")) 
							AudioToggle();
						
						if(opcoes.GetAudio()) GUI.Label(new Rect(19,21,63,46), "", "btSomOn");
						else GUI.Label(new Rect(34,22,36,42), "", "btSomOff");
					GUI.EndGroup();
					
					// The vibration toggle is offered only on these mobile platforms, and not on
					// OUYA.
					if(Application.platform == RuntimePlatform.Android || 
						Application.platform == RuntimePlatform.IPhonePlayer || 
						Application.platform == RuntimePlatform.MetroPlayerARM || 
						Application.platform == RuntimePlatform.BlackBerryPlayer)
						if(GameInfo.GetTipoAndroid() != TipoAndroid.OUYA)
						{
							GUI.BeginGroup(new Rect(161, 204, 109, 94));
								if(GUI.Button(new Rect(0, 0, 109, 94), "", "botao")) VibrarToggle();
								
								if(opcoes.GetVibrar()) GUI.Label(new Rect(22,25,60,38), "", "btVibrarOn");
								else GUI.Label(new Rect(40,25,24,38), "", "btVibrarOff");
							GUI.EndGroup();
						}
					
				GUI.EndGroup();
				
				GUI.EndGroup();
				GUIGamepad.SetArrayBotoesDisponiveis(arrayBotoesMenuInGame);

				// Without a banner ad, a black strip fills the ad area of the pause screen.
				if(!AdsHelper.hasBanner)
				{
		            GUI.BeginGroup(guiRects.bgAdsPause);
						GUI.Box(new Rect(0,0,1264,30), "", "4x4preto");
		            GUI.EndGroup();
		        }
				
				// While paused, the corner button shows the play icon; when unpaused, it shows the
				// pause icon.
				BotaoPause("btPlay");
			}
		}
		else BotaoPause("btPause");
	}
	
	//A procedure to handle the event when we push the Pause/Unpause button
	public override void BotaoPause(string label)
	{
		// The touch pause button exists only on Android and iPhone without a gamepad; other setups
		// pause through Update.
		if(!GameInfo.UtilizandoGamepad())
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
			{	
				GUI.BeginGroup(guiRects.btPausePlay);
				if(GUI.Button(new Rect(0,0,109,94), "", "botao")) PauseToggle();
					GUI.Label(new Rect(32,18,40,50), "", label);
				GUI.EndGroup();
			}
	}


	public override void Update ()
	{
		if(GameInfo.UtilizandoGamepad())
		{
			// Fire2 opens the store whether or not the game is paused.
			if(Input.GetButtonDown("Fire2")) AbrirLoja();
			

			if(Pausado())
			{
				if(Input.GetButtonDown("Fire1"))
				{
					Utilidades.SomDeClique();
					AudioToggle();
				}
			

				if(Input.GetButtonDown("Jump"))
				{
					// Activates whichever control name GUIGamepad reports as focused.
					StartCoroutine(AcionarBotao(GUIGamepad.GetBotaoAtivo()));
				}

				if(Input.GetButtonDown("Horizontal") || Input.GetButtonDown("Vertical"))
				{
					Utilidades.SomDeAlternarBotoes();
				}


				if(Input.GetButtonDown("Back") && desistindo)
				{
					CancelarDesistencia();
				}
			
				GUIGamepad.GetInputs();
			}
			
			
			// The start button toggles pause, but not while the quit confirmation is open or a tip
			// is on screen.
			if(!desistindo && Input.GetKeyDown(KeyCode.JoystickButton7) && !Dicas.TemDica())
			{
				PauseToggle();
				Debug.Log("apertou botao menu");
			}
		}
		else if(Input.GetKeyDown(KeyCode.Menu)) PauseToggle();

	}

	public override IEnumerator AcionarBotao (string _bt)
	{


		// Waiting for the end of the frame lets the current frame's GUI passes finish before the
		// action changes the pause or quit state.
		yield return new WaitForEndOfFrame();

		// Names not listed, such as the audio toggle or an empty focus, fall through the switch
		// and do nothing.
		switch(_bt)
		{
			case "btSairDaPartida": Desistir(); break;
			case "btContinuarPartida": PauseToggle(); break;
			case "btConfirmarDesistencia": StartCoroutine(SairDaPartida()); break;
			case "btCancelarDesistencia": CancelarDesistencia(); break;
			
		}
	}
	
	
	public override void OuyaGUI ()
	{
		GUI.skin = ouyaSkin;
		if(Pausado())
		{

			// During the quit confirmation the legend pairs select with cancel; otherwise it pairs
			// select with another action.
			if(desistindo)
				GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.CANCELAR));
			else
				GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.U, textos.GetTexto(TextosEnum.FR006));
		}
	}

}

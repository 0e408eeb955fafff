/*
 * Draws a scrolling statistics screen with best-run records and lifetime totals read from
 * playerInfo. Start loads the skin and the shared layout rects, and OnEnable resets scrolling and
 * fetches the text source, so both must run before OnGUI draws. The scroll offset and drag delta
 * are shared: touch drags in OnGUI and the OUYA vertical axis in Update both move the offset, and
 * OnGUI adds a fading momentum after a drag ends. Update also closes the menu on the "Back"
 * button.
 */
using UnityEngine;

[System.Serializable]
public class GUIMenuStats : MenuStats {

	GUIRects		guiRects;
	
	GUISkin			guiSkin;
	/// <summary>
	/// Loaded only in OnEnable, and only on OUYA.
	/// </summary>
	GUISkin			ouyaSkin;
	
	Vector2			posicaoDoScroll = Vector3.zero;
	/// <summary>
	/// Holds the last touch drag step, which becomes the momentum once the finger lifts.
	/// </summary>
	float 			deltaScroll = 0;
	
	Textos			textos;

	public override void Start() {
		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		// Every rect and the GUI matrix used in OnGUI come from this instance, so OnGUI depends on
		// Start having run.
		guiRects = GUIRects.GetInstance();
	}
	
	public override void OnEnable()
	{
		base.OnEnable();
		AnalyticsHelper.SendScreenView("Menu Status");
		// Each opening starts at the top with no leftover momentum.
		posicaoDoScroll.y = 0;
		deltaScroll = 0;
		
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
			ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
		}
		
		textos = Textos.GetInstance();
	}
	
	public override void OnGUI() {
		
		GUI.matrix = guiRects.matrix;
		
		// OuyaGUI applies the OUYA skin for the button legend, and guiSkin below then replaces it
		// for the rest of the menu.
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {		
			OuyaGUI();
			GUI.FocusControl(GUIGamepad.GetBotaoAtivo());
		}
		
		if (guiSkin) {
			GUI.skin = guiSkin;
		}
		
		GUI.BeginGroup(guiRects.grStats);
							
		// An invisible RepeatButton over the scroll area returns true on every frame it is held,
		// so touch drags are read only while the press stays inside it.
		if (GUI.RepeatButton(new Rect(264, 222, 750, 480), string.Empty, GUIStyle.none)) {
			Touch		touch = new Touch();
		
			
			if (Input.touchCount > 0) {
				touch = Input.GetTouch(0);

				// Only moving touches add their vertical delta to the offset and store it as the
				// momentum.
				if (touch.phase == TouchPhase.Moved) {
					deltaScroll = touch.deltaPosition.y;
					posicaoDoScroll.y += deltaScroll;
				}
			}
		}
		else if (deltaScroll != 0) {
			// Each frame removes 5*deltaTime of the momentum, so with deltaTime 0.02 a step of 10
			// becomes 9, then 8.1, fading out smoothly.
			deltaScroll = deltaScroll - deltaScroll*5*Time.deltaTime;
			posicaoDoScroll.y += deltaScroll;
		}
		
		GUI.Box(guiRects.bgBoxMenus, string.Empty, "boxBgTransparente");
			
		GUI.Label(guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.STATUS), "textoGrandeCentro");
		GUI.Label(new Rect(271, 206, 738, 4), string.Empty, "4x4branco");
		
		if (GameCenterHelper.Logado()) {
			GUI.BeginGroup(guiRects.btSocial);
			if (GUI.Button(new Rect(0,0,100,100), string.Empty, "botao")) {
				AbrirSocial();
			}

			GUI.EndGroup();
		}		
		
		// The content is 770 high in a 480-high view, so the offset can reach 290. The returned
		// position is stored so that GUI.BeginScrollView's clamping applies to the drag, momentum
		// and axis changes.
		posicaoDoScroll = GUI.BeginScrollView(new Rect(264, 222, 816, 480), posicaoDoScroll, new Rect(0, 0, 740, 770));
		
		// Rows follow a 60-unit pitch: each label sits at some y, and its dashed divider sits at
		// y+46.
		GUI.Label(new Rect(0, 5, 740, 50), textos.GetTexto(TextosEnum.RECORDES), "textoMedioGrandeCentro");
		GUI.Label(new Rect(0, 56, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 70, 380, 50), textos.GetTexto(TextosEnum.MOEDAS), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 70, 360, 50), playerInfo.GetMaxMoedas().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 116, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 130, 380, 50), "Latifas", "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 130, 360, 50), playerInfo.GetMaxLatifas().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 176, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 190, 380, 50), textos.GetTexto(TextosEnum.ESMERALDAS), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 190, 360, 50), playerInfo.GetMaxEsmeraldas().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 236, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 250, 380, 50), textos.GetTexto(TextosEnum.DISTANCIA), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 250, 360, 50), playerInfo.GetMaxDistancia()+" m", "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 296, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 310, 380, 50), textos.GetTexto(TextosEnum.PONTUACAO), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 310, 360, 50), string.Empty+playerInfo.GetMaxPontos(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 356, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 370, 740, 50), textos.GetTexto(TextosEnum.HISTORICO), "textoMedioGrandeCentro");
		GUI.Label(new Rect(0, 416, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 430, 380, 50), textos.GetTexto(TextosEnum.MOEDAS), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 430, 360, 50), playerInfo.GetMoedasTotais().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 476, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 490, 380, 50), "Latifas", "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 490, 360, 50), playerInfo.GetLatifasTotais().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 536, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 550, 380, 50), textos.GetTexto(TextosEnum.ESMERALDAS), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 550, 360, 50), playerInfo.GetEsmeraldasTotais().ToString(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 596, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 610, 380, 50), textos.GetTexto(TextosEnum.DISTANCIA), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 610, 360, 50), playerInfo.GetDistanciaTotal()+" m", "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 656, 740, 2), string.Empty, "tracejado");
		GUI.Label(new Rect(0, 670, 380, 50), textos.GetTexto(TextosEnum.PONTUACAO), "textoMedioGrandeEsquerda");
		GUI.Label(new Rect(380, 670, 360, 50), ""+playerInfo.GetPontosTotais(), "textoMedioGrandeDireita");
		GUI.Label(new Rect(0, 716, 740, 2), string.Empty, "tracejado");
		
		GUI.EndScrollView();
		
		GUI.EndGroup();
		
		// On WP8, Android or with a gamepad no on-screen back button is drawn, and leaving relies
		// on the "Back" input checked in Update.
		if (Application.platform != RuntimePlatform.WP8Player &&
		    Application.platform != RuntimePlatform.Android &&
		    !GameInfo.UtilizandoGamepad()) {
			GUI.BeginGroup(guiRects.btVoltar);
			if (GUI.Button(new Rect(0,0,109,94), string.Empty, "botao"))
				Fechar();
			GUI.Label(new Rect(24, 24, 54,40), string.Empty, "setaParaEsquerda");		
			GUI.EndGroup();
		}
		
	}
	
	public override void OuyaGUI() {
		GUI.skin = ouyaSkin;
		GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
	}
	
	public override void Update () {		
		
		if (Input.GetButtonDown("Back"))
			Fechar();
		
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA && Input.GetAxis("Vertical") != 0) {
			// The axis value is negated and scaled by 10 per frame, so a full upward push (1)
			// lowers the offset by 10.
			posicaoDoScroll.y += -Input.GetAxis("Vertical")*10;
		}
	}
}

/*
 * Draws the end-of-game results screen with Unity's immediate-mode GUI and routes touch, mouse and
 * gamepad input to the navigation actions inherited from TelaDePontos. Start loads skins, textures
 * and singletons before starting the base Start coroutine, and OnGUI and Update read those fields.
 * OnGUI picks one of three panels from telaAtiva (PLACARES, CONQUISTAS or CAMELO_BLINDADO) and,
 * when iTelas is 0, also draws arrow, menu and retry buttons; Update gives gamepads the same
 * actions. The achievement list's scroll offset is shared by OnGUI's touch dragging and Update's
 * stick scrolling.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUITelaDePontos : TelaDePontos
{
	/// <summary>
	/// Loaded only on the OUYA platform type, like the two gamepad textures below; on other
	/// platforms these stay null.
	/// </summary>
	private GUISkin ouyaSkin;
	
	private GUIRects guiRects;
	
	private GUISkin guiSkin;
	
	/// <summary>
	/// Only y is changed by code: by BeginScrollView's return value, touch drags, the decaying drag
	/// velocity and the gamepad axis.
	/// </summary>
	private Vector2 posicaoDoScroll;
	
	/// <summary>
	/// Last touch drag distance per frame, reused as a velocity that fades after the finger stops
	/// dragging.
	/// </summary>
	private float deltaScroll;
	
	private Textos textos;
	
	private Texture2D btGamepadVoltar;
	
	private Texture2D btGamepadAvancar;
	
	public GUITelaDePontos()
	{
		// Vector3.zero converts implicitly to Vector2, dropping z.
		posicaoDoScroll = Vector3.zero;
	}
	
	public override IEnumerator Start()
	{
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
		{
			ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
			btGamepadVoltar = Resources.Load("GUI/Ouya/OUYA_L1") as Texture2D;
			btGamepadAvancar = Resources.Load("GUI/Ouya/OUYA_R1") as Texture2D;
		}
		AnalyticsHelper.SendScreenView("Tela de pontos");
		posicaoDoScroll.y = 0;
		deltaScroll = 0;
		playerInfo = PlayerInfo.GetPlayerInfo();
		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		guiRects = GUIRects.GetInstance();
		textos = Textos.GetInstance();
		// The base coroutine runs on its own; this one ends immediately without waiting for it.
		StartCoroutine(base.Start());
		yield break;
	}
	
	public override void OnGUI()
	{
		if (!mostrarInterface) return;
		// The matrix scales the fixed layout coordinates used below to the actual screen.
		GUI.matrix = guiRects.matrix;
		// OuyaGUI sets its own skin, but the next line replaces it with guiSkin whenever that
		// loaded, so the OUYA skin only affects the legend drawn inside OuyaGUI.
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) OuyaGUI();
		if (guiSkin) GUI.skin = guiSkin;
		GUI.BeginGroup(guiRects.grTelaDePontos);
		// The group clips at height 107, so the 130-high box inside is cut off at the bottom.
		GUI.BeginGroup(new Rect(313, 42, 654, 107));
		GUI.Box(new Rect(0, 0, 654, 130), string.Empty, "boxBgTransparente");
		GUI.Label(new Rect(0, 5, 654, 116), textos.GetTexto(TextosEnum.FIM_DE_JOGO), "textoGrandeCentro");
		GUI.EndGroup();
		GUI.Box(new Rect(205, 145, 870, 542), string.Empty, "boxBgTransparente");
		if (iTelas == 0)
		{
			// Arrows appear only when a second panel exists. PLACARES has only a working right
			// arrow, CONQUISTAS has a right arrow only with camel progress, and the last panel has
			// only a left arrow. On OUYA with a gamepad, bumper icons replace the arrows.
			if (conquistas != null || temProgressoCamelo) if (telaAtiva == TelasFimDeJogo.PLACARES)
				{
					if (!GameInfo.UtilizandoGamepad())
					{
						GUI.Label(new Rect(200, 49, 109, 94), "<<", "botaoInativo");
						if (GUI.Button(new Rect(977, 49, 109, 94), ">>", "botao")) ProximaTela();
					}
					else if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) GUI.Label(new Rect(980, 54, 120, 76), btGamepadAvancar, GUIStyle.none);
				}
				else if (telaAtiva == TelasFimDeJogo.CONQUISTAS)
				{
					if (!GameInfo.UtilizandoGamepad())
					{
						if (GUI.Button(new Rect(200, 49, 109, 94), "<<", "botao")) TelaAnterior();
						if (temProgressoCamelo)
						{
							if (GUI.Button(new Rect(977, 49, 109, 94), ">>", "botao")) ProximaTela();
						}
						else GUI.Label(new Rect(977, 49, 109, 94), ">>", "botaoInativo");
					}
					else if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA)
					{
						if (temProgressoCamelo) GUI.Label(new Rect(980, 54, 120, 76), btGamepadAvancar, GUIStyle.none);
						GUI.Label(new Rect(180, 54, 120, 76), btGamepadVoltar, GUIStyle.none);
					}
				}
				else if (!GameInfo.UtilizandoGamepad())
				{
					if (GUI.Button(new Rect(200, 49, 109, 94), "<<", "botao")) TelaAnterior();
					GUI.Label(new Rect(977, 49, 109, 94), ">>", "botaoInativo");
				}
				else if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) GUI.Label(new Rect(180, 54, 120, 76), btGamepadVoltar, GUIStyle.none);
			// Menu and retry buttons are hidden while the camel animation runs and for gamepad
			// users, who use Fire1 and Back in Update.
			if (!AnimandoProgressoDoCamelo() && !GameInfo.UtilizandoGamepad())
			{
				GUI.BeginGroup(guiRects.btVoltarAoMenu);
				if (GUI.Button(new Rect(0, 0, 100, 94), string.Empty, "botao")) VoltarAoMenu();
				GUI.Label(new Rect(15, 12, 64, 64), string.Empty, "btMenu");
				GUI.EndGroup();
				GUI.BeginGroup(guiRects.btJogarDeNovo);
				if (GUI.Button(new Rect(0, 0, 100, 94), string.Empty, "botao")) TentarDeNovo();
				GUI.Label(new Rect(15, 12, 64, 64), string.Empty, "btJogarDeNovo");
				GUI.EndGroup();
			}
		}
		else if (!GameInfo.UtilizandoGamepad() && GUI.Button(guiRects.btAvancar, ">>", "botao")) ProximaTela();
		if (telaAtiva == TelasFimDeJogo.PLACARES)
		{
			GUI.Label(new Rect(266, 206, 320, 50), textos.GetTexto(TextosEnum.DISTANCIA), "textoMedioGrandeEsquerda");
			GUI.Label(new Rect(785, 206, 224, 50), playerInfo.distancia + " m", "textoMedioGrandeDireita");
			// placar rows used here: 0 points, 1 distance, 2 coins, 3 emeralds, 4 latifas, so
			// placar needs at least five entries.
			if (placar[1].Highscore()) GUI.Label(new Rect(1018, 212, 40, 37), string.Empty, "trofeu");
			GUI.Label(new Rect(272, 267, 738, 2), string.Empty, "tracejado");
			GUI.Label(new Rect(266, 293, 320, 50), textos.GetTexto(TextosEnum.MOEDAS), "textoMedioGrandeEsquerda");
			GUI.Label(new Rect(785, 293, 224, 50), playerInfo.GetMoedasColetadas().ToString(), "textoMedioGrandeDireita");
			if (placar[2].Highscore()) GUI.Label(new Rect(1018, 300, 40, 37), string.Empty, "trofeu");
			GUI.Label(new Rect(272, 357, 738, 2), string.Empty, "tracejado");
			GUI.Label(new Rect(266, 383, 320, 50), textos.GetTexto(TextosEnum.ESMERALDAS), "textoMedioGrandeEsquerda");
			GUI.Label(new Rect(785, 383, 224, 50), playerInfo.GetEsmeraldasColetadas().ToString(), "textoMedioGrandeDireita");
			if (placar[3].Highscore()) GUI.Label(new Rect(1018, 390, 40, 37), string.Empty, "trofeu");
			GUI.Label(new Rect(272, 447, 738, 2), string.Empty, "tracejado");
			// This label is a fixed string, not looked up through textos.
			GUI.Label(new Rect(266, 473, 320, 50), "Latifas", "textoMedioGrandeEsquerda");
			GUI.Label(new Rect(785, 473, 224, 50), playerInfo.latifas.ToString(), "textoMedioGrandeDireita");
			if (placar[4].Highscore()) GUI.Label(new Rect(1018, 480, 40, 37), string.Empty, "trofeu");
			GUI.Label(new Rect(272, 537, 738, 2), string.Empty, "tracejado");
			GUI.Label(new Rect(266, 556, 480, 100), textos.GetTexto(TextosEnum.PONTUACAO), "textoGrandeEsquerda");
			GUI.Label(new Rect(582, 556, 428, 100), playerInfo.pontos.ToString(), "textoGrandeDireita");
			if (placar[0].Highscore()) GUI.Label(new Rect(646, 646, 364, 30), textos.GetTexto(TextosEnum.NOVO_RECORDE) + "!!!", "textoNormalDireita");
			if (GameInfo.GetTipoAndroid() != TipoAndroid.OUYA)
			{
				GUI.BeginGroup(guiRects.btTwitter);
				if (GUI.Button(new Rect(0, 0, 100, 94), string.Empty, "botao")) CompartilharNoTwitter();
				GUI.Label(new Rect(15, 14, 64, 64), string.Empty, "btTwitter");
				GUI.EndGroup();
			}
			if (GameCenterHelper.Logado())
			{
				// The ranking button appears only while GameCenterHelper reports a login, and it
				// has no icon label.
				GUI.BeginGroup(guiRects.btRanking);
				if (GUI.Button(new Rect(0, 0, 100, 94), string.Empty, "botao"))
				{
					GameCenterHelper.MostrarPlacares();
				}
				GUI.EndGroup();
			}
		}
		else if (telaAtiva == TelasFimDeJogo.CONQUISTAS)
		{
			GUI.Label(new Rect(214, 168, 860, 100), textos.GetTexto(TextosEnum.CONQUISTAS_ALCANCADAS), "textoGrandeCentro");
			int indice = 0;
			// Each row is 120 px; with 4 achievements the content is 480 px in a 300 px viewport,
			// leaving 180 px to scroll. conquistas must be non-null on this panel.
			int alturaConteudo = 120 * conquistas.Length;
			posicaoDoScroll = GUI.BeginScrollView(new Rect(209, 274, 910, 300), posicaoDoScroll, new Rect(0, 0, 740, alturaConteudo));
			foreach (Conquista conquista in conquistas)
			{
				GUI.BeginGroup(new Rect(0, indice * 120, 862, 120));
				GUI.Box(new Rect(0, 0, 862, 120), string.Empty, "bgFaixaHorizontal");
				GUI.Label(new Rect(4, 4, 108, 108), conquista.img, GUIStyle.none);
				GUI.Label(new Rect(128, 8, 480, 50), textosConquistas.GetNome(conquista.codigo), "textoMedioGrandeEsquerda");
				GUI.Label(new Rect(128, 58, 480, 64), textosConquistas.GetDescricaoReplace(conquista.codigo, conquista.valor), "textoNormalEsquerda");
				GUI.Label(new Rect(653, 34, 50, 50), string.Empty, "moeda");
				GUI.Label(new Rect(112, 56, 522, 4), string.Empty, "4x4branco");
				GUI.Label(new Rect(632, 0, 4, 120), string.Empty, "4x4branco");
				GUI.Label(new Rect(708, 40, 160, 30), conquista.premio.ToString(), "textoMedioEsquerda");
				GUI.EndGroup();
				indice++;
			}
			GUI.EndScrollView();
			GUI.Label(new Rect(209, 270, 862, 4), string.Empty, "4x4branco");
			GUI.Label(new Rect(209, 570, 862, 4), string.Empty, "4x4branco");
			GUI.Label(new Rect(234, 588, 650, 100), textos.GetTexto(TextosEnum.RECOMPENSA) + ":", "textoGrandeEsquerda");
			GUI.Label(new Rect(784, 580, 260, 100), recompensa.ToString(), "textoGrandeDireita");
			// An invisible RepeatButton over the viewport reports true while held; each Moved
			// touch adds its y delta to the scroll offset.
			if (GUI.RepeatButton(new Rect(209, 274, 850, 300), string.Empty, GUIStyle.none))
			{
				Touch toque = default(Touch);
				if (Input.touchCount > 0)
				{
					toque = Input.GetTouch(0);
					if (toque.phase == TouchPhase.Moved)
					{
						deltaScroll = toque.deltaPosition.y;
						posicaoDoScroll.y = posicaoDoScroll.y + deltaScroll;
					}
				}
			}
			else if (deltaScroll != 0)
			{
				// After release the velocity shrinks by 5 × deltaTime of itself each frame; at 60
				// fps a delta of 12 becomes about 11.
				deltaScroll -= deltaScroll * 5 * Time.deltaTime;
				posicaoDoScroll.y = posicaoDoScroll.y + deltaScroll;
			}
			// Here the Twitter button depends on the social option rather than the platform, and
			// it draws no icon.
			if (Opcoes.GetOpcoes().GetSocial())
			{
				GUI.BeginGroup(guiRects.btTwitter);
				if (GUI.Button(new Rect(0, 0, 100, 94), string.Empty, "botao"))
				{
					CompartilharNoTwitter();
				}
				GUI.EndGroup();
			}
		}
		else if (telaAtiva == TelasFimDeJogo.CAMELO_BLINDADO)
		{
			GUI.Label(new Rect(210, 280, 860, 100), textos.GetTexto(TextosEnum.CAMELO_BLINDADO), "textoGrandeCentro");
			GUI.Label(new Rect(268, 390, 744, 60), string.Empty, "boxBgTransparente");
			// At the maximum level the bar is replaced by a single FR007 message.
			if (nvCamelo < ExperienciaCamelo.NivelMaximo())
			{
				// Experience gained within the current level.
				int num = experienciaCamelo - ExperienciaCamelo.GetExperienciaNecessaria(nvCamelo);
				// Bar width is 736 × gained ÷ level span, using integer division. With thresholds
				// 100 and 300 and experience 200, gained is 100 and the width is 736 × 100 ÷ 200 =
				// 368, so half the bar; the group clips the full-width "barra" label to that
				// width.
				GUI.BeginGroup(new Rect(272, 394, 736 * num / (ExperienciaCamelo.GetExperienciaNecessaria(nvCamelo + 1) - ExperienciaCamelo.GetExperienciaNecessaria(nvCamelo)), 52));
				GUI.Label(new Rect(0, 0, 736, 52), string.Empty, "barra");
				GUI.EndGroup();
				GUI.Label(new Rect(268, 462, 320, 50), textos.GetTexto(TextosEnum.NIVEL) + " " + nvCamelo, "textoMedioGrandeEsquerda");
				GUI.Label(new Rect(690, 462, 320, 50), textos.GetTexto(TextosEnum.NIVEL) + " " + (nvCamelo + 1), "textoMedioGrandeDireita");
			}
			else GUI.Label(new Rect(272, 400, 736, 50), textos.GetTexto(TextosEnum.FR007) + "!", "textoNormalCentro");
		}
		GUI.EndGroup();
	}
	
	public override void Update()
	{
		if (GameInfo.UtilizandoGamepad())
		{
			// Full stick deflection moves the list 10 px per frame, with the axis sign inverted.
			if (telaAtiva == TelasFimDeJogo.CONQUISTAS && Input.GetAxis("Vertical") != 0) posicaoDoScroll.y += -Input.GetAxis("Vertical") * 10;
			if (iTelas == 0)
			{
				if (Input.GetButtonDown("Fire1")) TentarDeNovo();
				if (Input.GetButtonDown("Back")) VoltarAoMenu();
				// The bumpers are bounded so neither steps past the first or last panel.
				if (Input.GetButtonDown("L Bumper") && telaAtiva != TelasFimDeJogo.PLACARES) TelaAnterior();
				if (Input.GetButtonDown("R Bumper") && telaAtiva != TelasFimDeJogo.CAMELO_BLINDADO) ProximaTela();
			}
			else if (Input.GetButtonDown("Jump")) ProximaTela();
		}
	}
	
	public override void OuyaGUI()
	{
		GUI.skin = ouyaSkin;
		// The legend matches Update's bindings: retry and menu when iTelas is 0, otherwise only
		// advance.
		if (iTelas == 0) GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.U, textos.GetTexto(TextosEnum.JOGAR_DE_NOVO), BotoesOUYA.A, textos.GetTexto(TextosEnum.IR_AO_MENU)); else GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.AVANCAR));
	}
	
	public override void CompartilharNoTwitter()
	{
		string text = textos.GetTextoTwitter(playerInfo.distancia, playerInfo.latifas, playerInfo.pontos);
		// Escaping keeps spaces and symbols in the message from breaking the query string.
		text = WWW.EscapeURL(text);
		// The hashtag list adds a platform-specific tag after the fixed one.
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + text + "&hashtags=QualarioGame," + Utilidades.GetHashtagDaPlataforma());
	}
}

using UnityEngine;
using UnityScript.Lang;
using System.Collections;

/// <summary>
/// The main menu's own screen: play, the sub-menu buttons, the balance with the store button and
/// the quit box.
/// </summary>
public partial class MenuPrincipal {

	public MenuLoja loja;

	private GUIRects guiRects;
	private GUISkin guiSkin;
	private Textos textos;
	private Array arrayBotoesMenu;

	public virtual void Update () {
		// Sub-menus and the store close themselves on Back; once a run starts (the menu camera has
		// finished) the menu only waits to be destroyed.
		if (subMenuAberto || (loja && loja.enabled) || !scriptCamera.enabled)
			return;
		if (Input.GetButtonDown ("Back")) {
			if (msgDeSair)
				NaoSairDoJogo ();
			else
				SairDoJogo ();
		} else if (GameInfo.UtilizandoGamepad () && !msgDeSair) {
			// With a gamepad, Jump acts on the selected button (Play first) and Fire2 opens the
			// store.
			if (Input.GetButtonDown ("Jump"))
				StartCoroutine (AcionarBotao (GUIGamepad.GetBotaoAtivo ()));
			else if (Input.GetButtonDown ("Fire2"))
				AbrirLoja ();
			GUIGamepad.GetInputs ();
		}
	}

	/// <summary>
	/// The gamepad's Jump runs a frame later, so that the sub-menu that it opens does not take the
	/// same Jump.
	/// </summary>
	public virtual IEnumerator AcionarBotao (string _bt) {
		yield return null;
		Acionar (_bt);
	}

	/// <summary>
	/// What each button does, clicked or chosen with the gamepad.
	/// </summary>
	protected virtual void Acionar (string _bt) {
		switch (_bt) {
			case "btJogar": IniciarJogo (); break;
			case "btCreditos": AbrirSubMenu ("MenuCreditos"); break;
			case "btStats": AbrirSubMenu ("MenuStats"); break;
			case "btVisual": AbrirSubMenu ("MenuVisual"); break;
			case "btTransportes": AbrirSubMenu ("MenuTransportes"); break;
			case "btConquistas": AbrirSubMenu ("MenuConquistas"); break;
			case "btOpcoes": AbrirSubMenu ("MenuOptions"); break;
			case "btMaisJogos": MaisJogos (); break;
			case "btRemoverAnuncios": RemoverAnuncios (); break;
			case "btAvaliarJogo": StartCoroutine (AvaliarJogo ()); break;
		}
	}

	/// <summary>
	/// A button of the gamepad's list: pushed in drawing order and named for the focus. Acts when
	/// clicked, and says so.
	/// </summary>
	private bool BotaoDoMenu (string nome, Rect rect, TextosEnum texto, string estilo) {
		arrayBotoesMenu.Push (nome);
		GUI.SetNextControlName (nome);
		if (!GUI.Button (rect, textos.GetTexto (texto), estilo))
			return false;
		Acionar (nome);
		return true;
	}

	public virtual void OnGUI () {
		if (subMenuAberto || (loja && loja.enabled) || saindo || !scriptCamera.enabled)
			return;

		if (guiRects == null) {
			guiRects = GUIRects.GetInstance ();
			guiSkin = Resources.Load ("Skins/Interface") as GUISkin;
			textos = Textos.GetInstance ();
		}
		GUI.matrix = guiRects.matrix;
		if (guiSkin)
			GUI.skin = guiSkin;

		if (msgDeSair) {
			GUI.Box (guiRects.bgBoxMsgSair, string.Empty, "boxBgTransparente");
			GUI.BeginGroup (guiRects.grBoxMsgSair);
			GUI.Label (new Rect (0, 250, 1280, 100), textos.GetTexto (TextosEnum.DESEJA_SAIR), "textoGrandeCentro");
			if (GUI.Button (new Rect (420, 400, 200, 94), textos.GetTexto (TextosEnum.SIM), "botao"))
				StartCoroutine (SairDoJogoImediatamente ());
			if (GUI.Button (new Rect (660, 400, 200, 94), textos.GetTexto (TextosEnum.NAO), "botao"))
				NaoSairDoJogo ();
			GUI.EndGroup ();
			return;
		}

		// The buttons are pushed in the order that the gamepad steps through them.
		arrayBotoesMenu = new Array ();
		if (GameInfo.UtilizandoGamepad ())
			GUI.FocusControl (GUIGamepad.GetBotaoAtivo ());

		GUI.Label (guiRects.lbLogo, string.Empty, "logo");
		if (BotaoDoMenu ("btJogar", guiRects.btJogar, TextosEnum.JOGAR, "botaoJogar"))
			return;
		if (GameInfo.TemTouchscreen ())
			GUI.Label (guiRects.lbToqueNoQualario, textos.GetTexto (TextosEnum.TOQUE_NO_QUALARIO), "textoMedioGrandeCentro");
		else
			GUI.Label (guiRects.grPressioneParaJogar, textos.GetTexto (TextosEnum.TOQUE_NO_QUALARIO), "textoMedioGrandeCentro");

		if (PlayerHUD.HUDCompacto (playerStatus.GetMoedas (), playerStatus.GetEsmeraldas ()))
			AbrirLoja ();

		GUI.BeginGroup (guiRects.grMenuPrincipal);
		BotaoDoMenu ("btCreditos", guiRects.btCreditos, TextosEnum.CREDITOS, "botao");
		BotaoDoMenu ("btStats", guiRects.btStats, TextosEnum.STATUS, "botao");
		BotaoDoMenu ("btVisual", guiRects.btVisual, TextosEnum.VISUAL, "botao");
		BotaoDoMenu ("btTransportes", guiRects.btTransportes, TextosEnum.TRANSPORTES, "botao");
		BotaoDoMenu ("btConquistas", guiRects.btConquistas, TextosEnum.CONQUISTAS, "botao");
		BotaoDoMenu ("btOpcoes", guiRects.btOpcoes, TextosEnum.OPCOES, "botao");
		BotaoDoMenu ("btMaisJogos", guiRects.btMaisJogos, TextosEnum.MAIS_JOGOS, "botao");
		if (!PlayerInfo.GetPlayerInfo ().removeuAds)
			BotaoDoMenu ("btRemoverAnuncios", guiRects.btRemoverAnuncios, TextosEnum.REMOVER_ANUNCIOS, "botao");
		if (!PlayerInfo.GetPlayerInfo ().jogoAvaliado)
			BotaoDoMenu ("btAvaliarJogo", guiRects.btAvaliarJogo, TextosEnum.AVALIAR_JOGO, "botao");
		GUI.EndGroup ();
		if (GameInfo.UtilizandoGamepad ())
			GUIGamepad.SetArrayBotoesDisponiveis (arrayBotoesMenu);

		GUI.Label (new Rect (10, 70, 300, 30), textos.GetTexto (TextosEnum.VERSAO) + " " + versaoDoJogo, "textoPequenoEsquerda");
	}
}

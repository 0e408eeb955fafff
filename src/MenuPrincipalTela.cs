using UnityEngine;

/// <summary>
/// The main menu's own screen: play, the sub-menu buttons, the balance with the store button and
/// the quit box.
/// </summary>
public partial class MenuPrincipal {

	public MenuLoja loja;

	private GUIRects guiRects;
	private GUISkin guiSkin;
	private Textos textos;

	public virtual void Update () {
		// Sub-menus and the store close themselves on Back.
		if (Input.GetButtonDown ("Back") && !subMenuAberto && !(loja && loja.enabled)) {
			if (msgDeSair)
				NaoSairDoJogo ();
			else
				SairDoJogo ();
		}
	}

	public virtual void OnGUI () {
		// After a retry the menu stays two seconds into the run; its camera is off from the run's
		// start, and so is its screen.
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

		GUI.Label (guiRects.lbLogo, string.Empty, "logo");
		if (GUI.Button (guiRects.btJogar, textos.GetTexto (TextosEnum.JOGAR), "botaoJogar")) {
			IniciarJogo ();
			return;
		}
		if (GameInfo.TemTouchscreen ())
			GUI.Label (guiRects.lbToqueNoQualario, textos.GetTexto (TextosEnum.TOQUE_NO_QUALARIO), "textoMedioGrandeCentro");
		else
			GUI.Label (guiRects.grPressioneParaJogar, textos.GetTexto (TextosEnum.TOQUE_NO_QUALARIO), "textoMedioGrandeCentro");

		if (PlayerHUD.HUDCompacto (playerStatus.GetMoedas (), playerStatus.GetEsmeraldas ()))
			AbrirLoja ();

		GUI.BeginGroup (guiRects.grMenuPrincipal);
		if (GUI.Button (guiRects.btCreditos, textos.GetTexto (TextosEnum.CREDITOS), "botao"))
			AbrirSubMenu ("MenuCreditos");
		if (GUI.Button (guiRects.btStats, textos.GetTexto (TextosEnum.STATUS), "botao"))
			AbrirSubMenu ("MenuStats");
		if (GUI.Button (guiRects.btVisual, textos.GetTexto (TextosEnum.VISUAL), "botao"))
			AbrirSubMenu ("MenuVisual");
		if (GUI.Button (guiRects.btTransportes, textos.GetTexto (TextosEnum.TRANSPORTES), "botao"))
			AbrirSubMenu ("MenuTransportes");
		if (GUI.Button (guiRects.btConquistas, textos.GetTexto (TextosEnum.CONQUISTAS), "botao"))
			AbrirSubMenu ("MenuConquistas");
		if (GUI.Button (guiRects.btOpcoes, textos.GetTexto (TextosEnum.OPCOES), "botao"))
			AbrirSubMenu ("MenuOptions");
		if (GUI.Button (guiRects.btMaisJogos, textos.GetTexto (TextosEnum.MAIS_JOGOS), "botao"))
			MaisJogos ();
		if (!PlayerInfo.GetPlayerInfo ().removeuAds && GUI.Button (guiRects.btRemoverAnuncios, textos.GetTexto (TextosEnum.REMOVER_ANUNCIOS), "botao"))
			RemoverAnuncios ();
		if (!PlayerInfo.GetPlayerInfo ().jogoAvaliado && GUI.Button (guiRects.btAvaliarJogo, textos.GetTexto (TextosEnum.AVALIAR_JOGO), "botao"))
			StartCoroutine (AvaliarJogo ());
		GUI.EndGroup ();

		GUI.Label (new Rect (10, 70, 300, 30), textos.GetTexto (TextosEnum.VERSAO) + " " + versaoDoJogo, "textoPequenoEsquerda");
	}
}

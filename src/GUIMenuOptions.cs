using System.Collections;
using UnityEngine;
using UnityScript.Lang;

// classe responsável por toda a lógica da tela de Opções
[System.Serializable]
public class GUIMenuOptions : MenuOptions {

	private GUIRects guiRects;
	private GUISkin guiSkin;
	private GUISkin ouyaSkin;
	private Textos textos;
	private Array arrayBotoesMenu;

	public override void Start(){
		guiSkin = Resources.Load ("Skins/Interface") as GUISkin;
		guiRects = GUIRects.GetInstance ();
		textos = Textos.GetInstance ();
	}

	public override void OnEnable(){

		base.OnEnable ();
		// load do skin mais tarde para evitar erros de null estático
		if (GameInfo.GetTipoAndroid () == TipoAndroid.OUYA) {
			// The OUYA skin is loaded only on OUYA, and OuyaGUI is only called there.
			ouyaSkin = Resources.Load ("Skins/Ouya") as GUISkin;
			GUIGamepad.ZerarIndice();
		}
		AnalyticsHelper.SendScreenView ("Menu Opções");
	}

	// método responsável por toda a parte de GUI do menu de opções
	public override void OnGUI (){

		// This is set before any drawing, so every Rect below is in the coordinates of the shared
		// matrix rather than raw screen pixels.
		GUI.matrix = guiRects.matrix;	//guiRects guarda a matrix da GUI de forma estática

		// caso seja a versão gamepad de Ouya, mudar os botões
		if(GameInfo.GetTipoAndroid() == TipoAndroid.OUYA){
			OuyaGUI();
			GUI.FocusControl(GUIGamepad.GetBotaoAtivo());
		}

		// If the skin failed to load, whatever skin is already active is kept.
		if(guiSkin)
			GUI.skin = guiSkin;

		// While the online task runs, only the waiting text is drawn. The button list is not
		// rebuilt, so the gamepad keeps the list from the last full draw.
		if(GameCenterHelper.Trabalhando()){
			GUI.Label (new Rect(0, 150, 1280, 100), textos.GetTexto(TextosEnum.FR024) + "...", "textoMedioGrandeCentro");
		}else{
			// criar um array dos botões, só será utilizado se for uma versão gamepad
			arrayBotoesMenu = new Array ();

			// abrir grupo de MENU OPÇÕES
			GUI.BeginGroup (guiRects.grOpcoes);

			// background da tela de opções
			GUI.Box (guiRects.bgBoxMenus, string.Empty, "boxBgTransparente");

			// título
			GUI.Label (guiRects.lbTituloMenus, textos.GetTexto(TextosEnum.CONFIGURACOES), "textoGrandeCentro");

			// primeira linha no início da lista de opções
			GUI.Label (new Rect (271, 206, 738, 4), string.Empty, "4x4branco");

			// legenda de LIGADO
			GUI.Label (new Rect (640, 228, 372, 50), textos.GetTexto(TextosEnum.DESLIGADO)+"/"+textos.GetTexto(TextosEnum.LIGADO), "textoMedioGrandeDireita");

			// segunda linha
			GUI.Label (new Rect (265, 282, 738, 2), string.Empty, "tracejado");

			// AUDIO
			arrayBotoesMenu.Push("slAudio");
			if(GUIGamepad.GetBotaoAtivo() == "slAudio")
				GUI.Label (new Rect (264, 297, 300, 50), "<color='yellow'>" + textos.GetTexto(TextosEnum.AUDIO) + "</color>", "textoMedioGrandeEsquerda");
			else
				GUI.Label (new Rect (264, 297, 300, 50), textos.GetTexto(TextosEnum.AUDIO), "textoMedioGrandeEsquerda");
			// caso audio seja diferente de 0.5, mostrar com uma cor
			if (audioSlider <= 0.5f) {
				// At 0.5 or below the thumb uses the off style, so the switch reads as off until
				// it is dragged past halfway.
				audioSlider = GUI.HorizontalSlider (new Rect (912, 286, 106, 39), audioSlider, 0, 1, "bgSlider", "btSliderDesligado");
			} else {
				audioSlider = GUI.HorizontalSlider (new Rect (912, 286, 106, 39), audioSlider, 0, 1, "bgSlider", "btSlider");
			}

			// terceira linha
			GUI.Label (new Rect (265, 346, 738, 2), string.Empty, "tracejado");

			// quarta linha
			GUI.Label (new Rect (265, 410, 738, 2), string.Empty, "tracejado");

			// DICAS
			arrayBotoesMenu.Push("slDicas");
			if(GUIGamepad.GetBotaoAtivo() == "slDicas")
				GUI.Label (new Rect (264, 425, 300, 50), "<color='yellow'>"+textos.GetTexto(TextosEnum.DICAS)+"</color>", "textoMedioGrandeEsquerda");
			else
				GUI.Label (new Rect (264, 425, 300, 50), textos.GetTexto(TextosEnum.DICAS), "textoMedioGrandeEsquerda");
			// caso audio seja diferente de 0.5, mostrar com uma cor
			if (dicasSlider <= 0.5f) {
				dicasSlider = GUI.HorizontalSlider (new Rect (912, 413, 106, 39), dicasSlider, 0, 1, "bgSlider", "btSliderDesligado");
			} else {
				dicasSlider = GUI.HorizontalSlider (new Rect (912, 413, 106, 39), dicasSlider, 0, 1, "bgSlider", "btSlider");
			}

			// quinta linha
			GUI.Label (new Rect (265, 474, 738, 2), string.Empty, "tracejado");

			// sexta linha
			GUI.Label (new Rect (265, 538, 738, 2), string.Empty, "tracejado");

			// sétima linha
			GUI.Label (new Rect (265, 602, 738, 2), string.Empty, "tracejado");

			// IDIOMA
			if(GUIGamepad.GetBotaoAtivo() == "idioma")
				GUI.Label (new Rect (264, 624, 300, 50), "<color='yellow'>"+textos.GetTexto(TextosEnum.IDIOMA)+"</color>", "textoMedioGrandeEsquerda");
			else
				GUI.Label (new Rect (264, 624, 300, 50), textos.GetTexto(TextosEnum.IDIOMA), "textoMedioGrandeEsquerda");
			// The push order (audio, dicas, idioma) is the order the gamepad steps through these
			// entries.
			arrayBotoesMenu.Push("idioma");

			// background do idioma
			GUI.Label (new Rect (730, 608, 244, 64), string.Empty, "bgSelecaoIdioma");

			// botões de troca de idioma
			if (GUI.Button (new Rect (686, 603, 80, 80), "<<", "botao")) {
				TrocarIdioma (-1);
			}

			// mostrar o idioma atual
			GUI.Label (new Rect (748, 628, 202, 30), idiomaStr, "textoComum30centro");

			if (GUI.Button (new Rect (938, 603, 80, 80), ">>", "botao")) {
				TrocarIdioma (1);
			}
			
			// oitava linha
			GUI.Label (new Rect (265, 676, 738, 2), string.Empty, "tracejado");

			// This must pair with the BeginGroup above. Otherwise the back button below would be
			// offset by grOpcoes.
			GUI.EndGroup ();

			// caso use o gamepad, pegar todos os botões no array
			if(GameInfo.UtilizandoGamepad())
				GUIGamepad.SetArrayBotoesDisponiveis(arrayBotoesMenu);

			// botão voltar, verificar que não é OUYA
			if (Application.platform != RuntimePlatform.WP8Player && Application.platform != RuntimePlatform.Android && !GameInfo.UtilizandoGamepad()) {
				// This on-screen button is drawn only off Android and WP8 and without a gamepad.
				// In those other cases the Back input in Update closes the menu.
				GUI.BeginGroup (guiRects.btVoltar);
				if (GUI.Button (new Rect (0, 0, 109, 94), string.Empty, "botao")) {
					Fechar();
				}

				GUI.Label (new Rect (24, 24, 54, 40), string.Empty, "setaParaEsquerda");

				GUI.EndGroup ();
			}
		}
	}

	// método responsável por customizar o layout para o gamepad do Ouya
	public override void OuyaGUI(){

		// colocar utilizando a skin do Ouya para pegar os sprites de controle certos
		GUI.skin = ouyaSkin;

		// mostrar os botões ativos e seus sprites correspondentes
		GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
	}

	// método que atualiza inputs
	public override void Update (){

		// caso esteja trabalhando, nada
		if(GameCenterHelper.Trabalhando())
			return;

		// Returning before this line while the online task runs also skips the base input
		// handling.
		base.Update ();

		if(Input.GetButtonDown("Back"))
			Fechar();

		// caso seja uma versão gamepad
		if (GameInfo.GetTipoAndroid () == TipoAndroid.OUYA) {
			// pegar o eixo vertical
			GUIGamepad.GetVerticalInput();

			// caso aperte alguma tecla do gamepad receber o foco correto
			if(Input.GetButtonDown("Vertical"))
				Utilidades.SomDeAlternarBotoes();

			// caso a tecla tenha sido liberada
			if(Input.GetButtonDown("Horizontal"))
				StartCoroutine(MudarValorSlider( Input.GetAxis("Horizontal"), GUIGamepad.GetBotaoAtivo() ));
		}
	}

	// método que informa qual slider a ser mudado caso seja uma versão gamepad
	public override IEnumerator MudarValorSlider(float sentido, string _bt){
		// esperar o input terminar
		yield return null;
	
		// criar váriavel que receberá o valor
		int vl = 0;

		// caso seja positivo, será 1
		if(sentido > 0)
			vl = 1;

		// These cases match the names pushed into arrayBotoesMenu in OnGUI. Renaming one on either
		// side leaves that entry without any horizontal action.
		switch(_bt){
		case "slAudio":
			// The slider snaps to 0 or 1 instead of moving by a step. For example, an axis of 0.3
			// sets it to 1, and -0.7 or exactly 0 sets it to 0.
			audioSlider = vl;
			break;
		case "slVibrar":
			vibrarSlider = vl;
			break;
		case "slDicas":
			dicasSlider = vl;
			break;
		case "idioma":
			if(vl > 0)
				TrocarIdioma(1);
			else
				TrocarIdioma(-1);
			break;
		}

		// caso tenha mudado vai salvar os valores.
		VerificarValores ();
	}
}

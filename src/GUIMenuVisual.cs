/*
 * Runs the character's outfit-customization menu. On enable, Configurar glides the camera to a
 * close pose over several frames, then calls PlayerVisual's Desativar and shows
 * grupoDasCoberturas. Each OnGUI pass then draws the type tabs, item paging and one action for the
 * viewed part. The shared flags animandoCamera, saindo and pegandoItemGratis gate both OnGUI and
 * Update, so nothing acts while the camera moves. OnGUI records the action button it drew in
 * btAtivo, and Update turns a gamepad Jump into that same action through AcionarBotao. Sair
 * reverses the setup, returns the camera to its saved pose and only then calls Fechar.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class GUIMenuVisual : CustomizarQualario {
	public Texture2D btCoberturas;
	public Texture2D btRoupas;
	GUIRects guiRects;
	GUISkin guiSkin;
	GUISkin ouyaSkin;
	/// <summary>
	/// Name of the action button drawn in the latest OnGUI pass, or null when none was drawn;
	/// Update passes it to AcionarBotao on Jump.
	/// </summary>
	string btAtivo;
	Textos textos;
	TextosAcessorios textosAcessorios;
	public CameraNoMenu cameraDoMenu;
	/// <summary>
	/// True while an AnimarCamera coroutine runs; Configurar and Sair poll it to wait for the move
	/// to finish.
	/// </summary>
	bool animandoCamera;
	/// <summary>
	/// Pose saved by Configurar and restored by Sair.
	/// </summary>
	Vector3 posInicialDaCamera;
	Quaternion anguloInicialDaCamera;
	public Animation animacoesQualario;
	/// <summary>
	/// While true, OnGUI draws only the free-item confirmation prompt instead of the menu.
	/// </summary>
	bool pegandoItemGratis = false;
	/// <summary>
	/// Set at the start of Sair and cleared by Configurar; it hides the back button and blocks Back
	/// so Sair cannot start twice.
	/// </summary>
	bool saindo;
	
	public override void Start() {
		guiSkin = Resources.Load("Skins/Interface") as GUISkin;
		guiRects = GUIRects.GetInstance();
		textos = Textos.GetInstance();
		textosAcessorios = (TextosAcessorios)this.gameObject.AddComponent(typeof(TextosAcessorios));
	}
	
	public override void OnEnable() {
		base.OnEnable();
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
			ouyaSkin = Resources.Load("Skins/Ouya") as GUISkin;
			// ouyaSkin is loaded only on OUYA, the only platform that calls OuyaGUI.
			GUIGamepad.ZerarIndice();
		}
		AnalyticsHelper.SendScreenView(analyticsTag);
		if (textosAcessorios) textosAcessorios.enabled = true;
		StartCoroutine(Configurar());
	}
	
	public override IEnumerator Configurar() {
		saindo = false;
		animacoesQualario.CrossFade("jogando_em_pe");
		// Overwritten on every enable, so Sair always returns to the pose from before the latest
		// entry.
		posInicialDaCamera = this.transform.position;
		anguloInicialDaCamera = transform.rotation;
		StartCoroutine(AnimarCamera(new Vector3(-1f, 1.64f, -2.78f), new Vector3(0, 35, 0)));
		while (animandoCamera) yield return null;
		PlayerVisual.GetInstance().Desativar();
		if (grupoDasCoberturas) grupoDasCoberturas.SetActive(true);
	}
	
	/// <summary>
	/// Progress is distance covered at 4 units per second divided by the total distance. For
	/// example, a 2-unit move gives fracJourney 0.5 after 0.25 s and finishes after 0.5 s. Rotation
	/// uses the same fraction, so position and angle arrive together.
	/// </summary>
	public override IEnumerator AnimarCamera(Vector3 _posFinal, Vector3 _rotFinal) {
		animandoCamera = true;
		Vector3 posInicial = this.transform.position;
		Vector3 posFinal = _posFinal;
		Quaternion rotInicial = transform.rotation;
		Quaternion rotFinal = new Quaternion();
		rotFinal.eulerAngles = _rotFinal;
		float startTime = Time.time;
		float speed = 4f;
		float journeyLength = Vector3.Distance(posInicial, posFinal);
		float distCovered = (Time.time - startTime) * speed;
		float fracJourney = distCovered / journeyLength;
		// On the last frame the fraction can pass 1; Lerp and Slerp clamp it, so the pose lands
		// exactly on the target.
		while (fracJourney < 1) {
			distCovered = (Time.time - startTime) * speed;
			fracJourney = distCovered / journeyLength;
			transform.position = Vector3.Lerp(posInicial, posFinal, fracJourney);
			transform.rotation = Quaternion.Slerp(rotInicial, rotFinal, fracJourney);			
			yield return null;
		}
		animandoCamera = false;
	}
	
	public override void OnGUI() {
		if (MenuLoja.LojaAberta() || animandoCamera) return;
		GUI.matrix = guiRects.matrix;
		if (guiSkin) GUI.skin = guiSkin;
		// Opens the store whenever PlayerHUD.HUDCompacto returns true for the current coins and
		// emeralds.
		if (PlayerHUD.HUDCompacto(playerStatus.GetMoedas(), playerStatus.GetEsmeraldas())) menuPrincipal.AbrirLoja();
		if (pegandoItemGratis) {
			GUI.BeginGroup(guiRects.grCustomizarCamelo);
			GUI.BeginGroup(new Rect(316, 220, 688, 400));
			GUI.Label (new Rect (0,0,648,400), string.Empty, "boxBgTransparente");
			GUI.Label (new Rect (10,30,628,250), textos.GetTextoReplace(TextosEnum.FR029, "<color='green'>" + textosAcessorios.GetNome(parteVisualizada.codigo) + "</color>"), "textoMedioGrandeCentro");
			// Yes starts TweetarVisual for the viewed part. Both buttons close the prompt.
			if (GUI.Button(new Rect(20, 290, 150, 100), textos.GetTexto(TextosEnum.SIM), "botao")) {
				StartCoroutine(TweetarVisual(parteVisualizada));
				pegandoItemGratis = false;
			}
			if (GUI.Button(new Rect(488, 290, 150, 100), textos.GetTexto(TextosEnum.NAO), "botao")) pegandoItemGratis = false;
			GUI.EndGroup();
			GUI.EndGroup();
		} else {
			GUI.BeginGroup(guiRects.grCustomizarCamelo);
			if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) OuyaGUI();
			Rect grupoTipo = new Rect(704, 158, 254, 72);
			// With a gamepad, the tab group shifts 94 units right.
			if (GameInfo.UtilizandoGamepad()) grupoTipo.x = 798;
			GUI.BeginGroup(grupoTipo);
			// The active type is drawn as a plain label and the other as a button, so only a
			// switch to the other type can be clicked.
			if (tipoDeParte == TipoDeParteQualario.COBERTURA) GUI.Label(new Rect(2, 2, 94, 94), string.Empty, "botaoSelecionado");
			else if (GUI.Button(new Rect(2, 2, 94, 94), string.Empty, "botao")) TrocarSelecaoDeParte(TipoDeParteQualario.COBERTURA);
			GUI.Label(new Rect(22, 26, 54, 29), btCoberturas);
			if (tipoDeParte == TipoDeParteQualario.ROUPA) GUI.Label(new Rect(82, 2, 94, 94), string.Empty, "botaoSelecionado");
			else if (GUI.Button(new Rect(82, 2, 94, 94), string.Empty, "botao")) TrocarSelecaoDeParte(TipoDeParteQualario.ROUPA);
			GUI.Label(new Rect(104, 22, 52, 41), btRoupas);
			GUI.EndGroup();
			if (!PlayerInfo.GetPlayerInfo().desbloqueouVisual && GUI.Button(new Rect(740, 640, 304, 94), textos.GetTexto(TextosEnum.DESBLOQUEAR_RECURSO), "botao")) menuPrincipal.DesbloquearVisual();
			GUI.BeginGroup(new Rect(700, 230, 380, 500));
			GUI.Label (new Rect (0,0,380,400), string.Empty, "boxBgTransparente");
			// indiceParte runs from 0 to maxIndiceParte and is shown one-based, so index 0 with a
			// maximum of 4 reads "1/5". An arrow at either end is drawn inactive.
			if (indiceParte > 0) {
				if (GUI.Button (new Rect(22, 290, 109, 94), "<<", "botao")) ParteAnterior();
			} else GUI.Label (new Rect(22, 290, 109, 94), "<<", "botaoInativo");
			GUI.Label (new Rect(116, 290, 140, 94), (indiceParte + 1) + "/" + (maxIndiceParte + 1), "textoNormalCentro");
			if (indiceParte < maxIndiceParte) {
				if (GUI.Button (new Rect(256, 290, 109, 94), ">>", "botao")) ProximaParte();
			} else GUI.Label (new Rect(256, 290, 109, 94), ">>", "botaoInativo");
			GUI.Label (new Rect(4, 126, 372, 4), string.Empty, "4x4branco");
			GUI.Label (new Rect(4, 268, 372, 4), string.Empty, "4x4branco");
			// Only a button drawn in this pass is left for the gamepad's Jump.
			btAtivo = null;
			if (parteVisualizada) {
				GUI.Label (new Rect(15,14,350,112), textosAcessorios.GetNome(parteVisualizada.codigo), "textoMedioGrandeCentro");
				// Before the visual is unlocked, an unowned part shows only its price or the free
				// text. No action button is drawn, so btAtivo stays null.
				if (!PlayerInfo.GetPlayerInfo().desbloqueouVisual) {
					if (!playerInfo.GetVisualAdquirido().Contains(parteVisualizada.codigo)) {
						if (parteVisualizada.preco > 0) {
							GUI.Label(new Rect(80, 170, 48, 48), string.Empty, "moeda");
							GUI.Label(new Rect(150, 154, 204, 94), parteVisualizada.preco.ToString("0,0"), "textoMedioGrandeEsquerda");
						} else GUI.Label(new Rect(120, 154, 204, 94), textos.GetTexto(TextosEnum.GRATIS), "textoMedioGrandeEsquerda");
					}
				} else {
					// After unlock, the checks run in order: owned and worn shows a label, owned
					// shows Equip, and a tweetable part shows Tweet if no free item was taken yet
					// and the platform is not OUYA. Otherwise an affordable part shows Buy and
					// anything else shows Buy inactive.
					if (playerInfo.GetVisualAdquirido().Contains(parteVisualizada.codigo)) {
						if (playerInfo.GetVisualAtivo(parteVisualizada.tipo) == parteVisualizada.codigo) GUI.Label(new Rect(90, 154, 204, 94), textos.GetTexto(TextosEnum.VESTINDO), "botaoSelecionado");
						else {
							// Focusing the named button highlights it as the current choice, and
							// btAtivo lets Jump fire the same action.
							GUI.SetNextControlName("btEquipar");
							GUI.FocusControl("btEquipar");
							btAtivo = "btEquipar";
							if (GUI.Button(new Rect(90, 154, 204, 94), textos.GetTexto(TextosEnum.VESTIR), "botao")) UsarParte(parteVisualizada);
						}
					} else if (parteVisualizada.tweetavel && !playerInfo.JaPegouGratis() && GameInfo.GetTipoAndroid() != TipoAndroid.OUYA) {
						GUI.SetNextControlName("btTweetarEquipamento");
						GUI.FocusControl("btTweetarEquipamento");
						btAtivo = "btTweetarEquipamento";
						if (GUI.Button(new Rect(90, 154, 204, 94), textos.GetTexto(TextosEnum.TWEETAR), "botao")) pegandoItemGratis = true;
					} else if (playerStatus.GetMoedas() >= parteVisualizada.preco) { //o jogador tem as moedas para comprar o item
						GUI.SetNextControlName("btComprarEquipamento");
						GUI.FocusControl("btComprarEquipamento");
						btAtivo = "btComprarEquipamento";
						string preco = null;
						// The "0,0" format groups thousands, so 1500 becomes "1,500" with a comma
						// separator. A price of 0 shows the free text but still goes through
						// ComprarParte.
						if (parteVisualizada.preco > 0) preco = parteVisualizada.preco.ToString("0,0");
						else preco = textos.GetTexto(TextosEnum.GRATIS);
						GUI.Label(new Rect(80, 170, 48, 48), string.Empty, "moeda");
						GUI.Label(new Rect(150, 154, 204, 94), preco, "textoMedioGrandeEsquerda");
						if (GUI.Button(new Rect(90, 414, 204, 94), textos.GetTexto(TextosEnum.COMPRAR), "botao")) ComprarParte(parteVisualizada);
					} else {
						GUI.Label(new Rect(80, 170, 48, 48), string.Empty, "moeda");
						GUI.Label(new Rect(150, 154, 204, 94), parteVisualizada.preco.ToString("0,0"), "textoMedioGrandeEsquerda");
						GUI.Label (new Rect(90, 414, 204, 94), textos.GetTexto(TextosEnum.COMPRAR), "botaoInativo");
					}
				}
			}
			GUI.EndGroup();
			GUI.EndGroup();
			
			// The on-screen back button appears only off WP8 and Android, without a gamepad, and
			// not once exiting has begun.
			if ((Application.platform != RuntimePlatform.WP8Player) && 
				(Application.platform != RuntimePlatform.Android) &&
				!GameInfo.UtilizandoGamepad() && !saindo) {
				GUI.BeginGroup(guiRects.btVoltar);
				if (GUI.Button(new Rect (0,0,109,94), string.Empty, "botao")) StartCoroutine(Sair());
				GUI.Label(new Rect(24, 24, 54, 40), string.Empty, "setaParaEsquerda");
				GUI.EndGroup ();
			}
		}
	}
	
	public override void OuyaGUI () {
		// The OUYA skin is swapped in only for this hint art and restored at the end, so later
		// controls in OnGUI keep the main skin.
		GUI.skin = ouyaSkin;
		// Shows the bumper hint that switches to the other type, matching the L and R Bumper
		// handling in Update.
		if (tipoDeParte == TipoDeParteQualario.ROUPA) GUI.Label(new Rect(708, 168, 91, 58), string.Empty, "btL1");
		if (tipoDeParte == TipoDeParteQualario.COBERTURA) GUI.Label(new Rect(970, 168, 92, 58), string.Empty, "btR1");
		// The legend drops the O select hint only when the viewed part is already worn and the
		// visual is unlocked.
		if (playerInfo.GetVisualAtivo(parteVisualizada.tipo) == parteVisualizada.codigo) {
			if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA && !PlayerInfo.GetPlayerInfo().desbloqueouVisual) GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
			else GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
		} else {
			GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.SELECIONAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
		}
		GUI.skin = guiSkin;
	}
	
	public override void Update() {
		base.Update();
		// While the store is open, the menu ignores all input.
		if (menuPrincipal.loja.enabled == true) return;
		// Back first dismisses the free-item prompt; only a second press exits. The saindo check
		// keeps Sair from starting twice, and, as in OnGUI, nothing starts while the camera moves.
		if (Input.GetButtonDown("Back") && !saindo && !animandoCamera) {
			// Back first dismisses the free-item prompt; only a second press exits.
			if (pegandoItemGratis) {
				pegandoItemGratis = false;
			} else StartCoroutine(Sair());
		}
		if (GameInfo.UtilizandoGamepad()) {
			// A null or unmatched btAtivo falls through the switch and does nothing.
			if (Input.GetButtonDown("Jump")) StartCoroutine(AcionarBotao(btAtivo));
			if (Input.GetButtonDown("Fire2")) menuPrincipal.AbrirLoja();
			if (Input.GetButtonDown("Horizontal")) {
				// The axis sign picks the direction, with the same bounds that disable the
				// on-screen arrows.
				if (Input.GetAxis("Horizontal") > 0 && indiceParte < maxIndiceParte) ProximaParte();
				if (Input.GetAxis("Horizontal") < 0 && indiceParte > 0) ParteAnterior();
			}
			if ((tipoDeParte == TipoDeParteQualario.ROUPA) && Input.GetButtonDown("L Bumper")) TrocarSelecaoDeParte(TipoDeParteQualario.COBERTURA);
			if ((tipoDeParte == TipoDeParteQualario.COBERTURA) && Input.GetButtonDown("R Bumper")) TrocarSelecaoDeParte(TipoDeParteQualario.ROUPA);
		}
	}
	
	public override IEnumerator AcionarBotao(string _bt) {
		// The action runs one frame after the Jump press.
		yield return null;
		switch (_bt) {
			case "btEquipar":
				// On OUYA, equip and buy act only once the visual is unlocked; elsewhere they act
				// at once.
				if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
					if (PlayerInfo.GetPlayerInfo().desbloqueouVisual) UsarParte(parteVisualizada);
				} else UsarParte(parteVisualizada);
				break;
			case "btComprarEquipamento":
				if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
					if (PlayerInfo.GetPlayerInfo().desbloqueouVisual) ComprarParte(parteVisualizada);
				} else ComprarParte(parteVisualizada);
				break;
			case "btTweetarEquipamento":
				// The first Jump opens the prompt, as the button does; a second one answers Yes.
				if (pegandoItemGratis) StartCoroutine(TweetarVisual(parteVisualizada));
				pegandoItemGratis = !pegandoItemGratis;
				break;
			case "btDesbloquearRecurso":
				menuPrincipal.DesbloquearVisual();
				break;
		}
	}
	
	/// <summary>
	/// The order undoes Configurar: texts are disabled, the player visual is reloaded and
	/// reactivated, and the covers are hidden. The camera then returns to the saved pose, and
	/// Fechar runs only after the move ends.
	/// </summary>
	public override IEnumerator Sair() {
		saindo = true;
		if (textosAcessorios) textosAcessorios.enabled = false;
		PlayerVisual.GetInstance().CarregarVisual();
		if (grupoDasCoberturas) grupoDasCoberturas.SetActive(false);
		PlayerVisual.GetInstance().Ativar();
		animacoesQualario.CrossFade("jogando");
		StartCoroutine(AnimarCamera(posInicialDaCamera, anguloInicialDaCamera.eulerAngles));
		while (animandoCamera) yield return null;
		this.Fechar();
	}
	
	public override void OnDestroy() {
		// Removes the component that Start added to this GameObject.
		if (textosAcessorios) Destroy(textosAcessorios);
	}
}

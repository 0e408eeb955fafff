/*
 * Draws and drives the transport selection screen with Unity's immediate-mode GUI, using state and
 * actions inherited from MenuTransportes. OnGUI runs on every GUI event and lays out the arrows,
 * the viewed transport's name and description, and a mount, buy or customize control. Which
 * control appears depends on whether the player owns the transport, has it as the default, and can
 * afford it. With a gamepad, OnGUI draws no action button and instead records the action in
 * btAtivo, and Update passes it to the AcionarBotao coroutine when Jump is pressed. Start must run
 * before OnGUI, because it fills guiRects and textos.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GUITransportes : MenuTransportes {
	GUIRects guiRects;
	GUISkin guiSkin, ouyaSkin;
	/// <summary>
	/// Holds the action name that Jump triggers in gamepad mode. OnGUI writes it and Update reads
	/// it, and it keeps its last value when OnGUI stops writing it, for example once the viewed
	/// transport is mounted.
	/// </summary>
	string btAtivo;
	Textos textos;

	public override void Start (){		
		guiSkin = Resources.Load ("Skins/Interface") as GUISkin;
		guiRects = GUIRects.GetInstance();
		textos = Textos.GetInstance();
	}
	
	public override void OnEnable(){
		base.OnEnable();
		
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA){
			// ouyaSkin is loaded only here, and only OUYA setups call OuyaGUI, which is the one
			// place that uses it.
			ouyaSkin = Resources.Load ("Skins/Ouya") as GUISkin;
			GUIGamepad.ZerarIndice();
		}
		
		AnalyticsHelper.SendScreenView(analyticsTag);
	}
	
	public override void OnGUI () {
		// Skips the whole screen while the store is open, so the two menus are never drawn or
		// clicked together.
		if (MenuLoja.LojaAberta()) return;
		
		GUI.matrix = guiRects.matrix;
		
		// OuyaGUI switches to ouyaSkin only for the button legend, and the skin is set back to
		// guiSkin just below for the rest of the screen.
		if (GameInfo.GetTipoAndroid() == TipoAndroid.OUYA) {
			OuyaGUI();
			GUI.FocusControl("btComprar/Usar");
		}
		
		// guiSkin is null if the resource failed to load, and then the current skin is kept.
		if (guiSkin) GUI.skin = guiSkin;

		// The compact HUD returns true when it is pressed, and that opens the store.
		if (PlayerHUD.HUDCompacto(playerStatus.GetMoedas(), playerStatus.GetEsmeraldas()))
			menuPrincipal.AbrirLoja();
		
		if (customizando){
			// The on-screen back button appears only off Android and WP8 and without a gamepad;
			// the other setups use the "Back" input in Update.
			if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.WP8Player && !GameInfo.UtilizandoGamepad()) {
				GUI.BeginGroup(guiRects.btVoltar);
				if (GUI.Button (new Rect(0,0,109,94), string.Empty, "botao"))
					TerminarCustomizacao();
				GUI.Label(new Rect(24,24,54,40), string.Empty, "setaParaEsquerda");
				GUI.EndGroup();
			}
		}else if (carregandoTransportes){
			GUI.BeginGroup(guiRects.grTransportes);
			GUI.BeginGroup(new Rect(146,596, 990,128));
			GUI.Label(new Rect(0,0, 990,128), string.Empty, "boxBgTransparente");
			GUI.EndGroup();
			GUI.EndGroup();
		}else{
			GUI.BeginGroup(guiRects.grTransportes);
			// The group is 400 high rather than 128, so the action button at y 135 to 245, below
			// the strip, is not clipped away.
			GUI.BeginGroup(new Rect(146,542, 990,400));
			GUI.Label(new Rect(0,0, 990,128), string.Empty, "boxBgTransparente");
			
			
			// The arrows become inactive labels at the ends of the list: index 0 disables "<<" and
			// index Length-1 disables ">>". With a single transport, both are inactive.
			if (indiceTransporte > 0){
				if (GUI.Button(new Rect(22, 19, 109, 94), "<<", "botao"))
					TransporteAnterior();
			}else
				GUI.Label(new Rect(22, 19, 109, 94), "<<", "botaoInativo");
			
			if (indiceTransporte < transportes.Length-1){
				if (GUI.Button(new Rect(863, 19, 109, 94), ">>", "botao"))
					ProximoTransporte();
			}else
				GUI.Label(new Rect(863, 19, 109, 94), ">>", "botaoInativo");
			
			// Separator lines at x 148, 704 and 838 frame the text area and the customize slot at
			// x 728. The line at y 60 divides the name from the description.
			GUI.Box(new Rect(148,4, 694,124), string.Empty, "bgFaixaHorizontal");
			GUI.Label(new Rect(148,2, 4,124), string.Empty, "4x4branco");
			GUI.Label(new Rect(148,60, 560,4), string.Empty, "4x4branco");
			GUI.Label(new Rect(704,2, 4,124), string.Empty, "4x4branco");
			GUI.Label(new Rect(704+134,2, 4,124), string.Empty, "4x4branco");
			
			if (transporteVisualizado != null){
				GUI.Label(new Rect(160,14,540,50), textosTransportes.GetNome(transporteVisualizado.codigo), "textoMedioGrandeEsquerda");
				GUI.Label(new Rect(160,80,546,32), textosTransportes.GetDescricao(transporteVisualizado.codigo), "textoNormalEsquerda");
				
				Rect pos = new Rect();
				
				if (playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo)){ //transporte adquirido
					pos = new Rect(350,135,280,110);
					
					// The transport already set as default gets a "mounted" label instead of a
					// button.
					if (playerInfo.GetTransportePadrao().codigo == transporteVisualizado.codigo){//transporte ativo
						if (GameInfo.UtilizandoGamepad()){
							GUI.BeginGroup(new Rect(350,128,280,60));
							// The box starts at y -20, so the group clips its top edge.
							GUI.Box(new Rect(0,-20,280,76), string.Empty, "boxBgTransparente");
							GUI.Label(new Rect(0,8,280,50), textos.GetTexto(TextosEnum.MONTADO), "textoMedioGrandeCentro");
							GUI.EndGroup();
						}else
							GUI.Label(pos, textos.GetTexto(TextosEnum.MONTADO), "botaoSelecionado");
					}else{
						// A gamepad player gets no button here; Jump triggers this action through
						// Update instead.
						if (GameInfo.UtilizandoGamepad())
							btAtivo = "btUsar";
						else{
							GUI.SetNextControlName ("btUsar");
							if (GUI.Button(pos, textos.GetTexto(TextosEnum.MONTAR), "botao"))
								EscolherTransporte(transporteVisualizado);
						}
					}
					
					if (transporteVisualizado.customizavel){
						if (GUI.Button(new Rect(728,19, 94,94), string.Empty, "botao"))
							Customizar(transporteVisualizado.instanciaLoja);
						
						GUI.Label(new Rect(748,38, 47,46), string.Empty, "btCustomizar");
					}
				}else{ //transporte ainda não adquirido
					if (GameInfo.UtilizandoGamepad()){
						GUI.BeginGroup(new Rect(350,128,280,60));
						GUI.Box(new Rect(0,-20,280,76), string.Empty, "boxBgTransparente");
						GUI.Label(new Rect(8,2,48,48), string.Empty, "moeda");
						// The "0,0" pattern groups thousands with the culture's separator and
						// keeps at least two digits, so 1500 shows as "1,500" and 5 as "05".
						GUI.Label(new Rect(0,8,280,50), transporteVisualizado.preco.ToString("0,0"), "textoMedioGrandeCentro");
						GUI.EndGroup();
					}
					
					pos = new Rect(350,135,280,110);
					
					// Buying is offered only when coins are at least the price. Otherwise the
					// price appears as an inactive label, and in gamepad mode btAtivo is left
					// unchanged.
					if (playerInfo.GetPlayerStatus().GetMoedas() >= transporteVisualizado.preco){
						if (GameInfo.UtilizandoGamepad())
							btAtivo = "btComprar";
						else{
							GUI.SetNextControlName ("btComprar");
							
							if (GUI.Button (pos, textos.GetTexto(TextosEnum.COMPRAR)+"\n"+transporteVisualizado.preco.ToString("0,0"), "botao"))
								ComprarTransporte(transporteVisualizado);
							
							GUI.Label(new Rect(398,188,32,32), string.Empty, "moeda");							
						}
					}else{
						if (!GameInfo.UtilizandoGamepad())
							GUI.Label (pos, textos.GetTexto(TextosEnum.COMPRAR)+"\n"+transporteVisualizado.preco.ToString("0,0"), "botaoInativo");
						
						GUI.Label(new Rect(398,188,32,32), string.Empty, "moeda");
					}
					
					// An unowned customizable transport shows the customize slot as inactive.
					if (transporteVisualizado.customizavel){
						GUI.Label(new Rect(728,19, 94,94), string.Empty, "botaoInativo");
						GUI.Label(new Rect(748,38, 47,46), string.Empty, "btCustomizar");
					}
				}
			}
			GUI.EndGroup();
			GUI.EndGroup();
			
			// This back button closes the whole menu, while the one drawn during customization
			// only ends customization.
			if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.WP8Player && !GameInfo.UtilizandoGamepad()) {
				GUI.BeginGroup(guiRects.btVoltar);
				if (GUI.Button (new Rect(0,0,109,94), string.Empty, "botao"))
					Fechar();
				GUI.Label(new Rect(24,24,54,40), string.Empty, "setaParaEsquerda");
				GUI.EndGroup();
			}
		}
	}
	
	public override void Update(){
		// Ignores all input while the store is open.
		if (menuPrincipal.loja.enabled) return;
		
		// Back first leaves customization, and closes the menu only when not customizing.
		if (Input.GetButtonDown ("Back")){
			if (customizando)
				TerminarCustomizacao();
			else
				Fechar();
		}
		
		if (GameInfo.UtilizandoGamepad() && Input.GetButtonDown ("Fire2"))
			menuPrincipal.AbrirLoja();
		
		if (customizando) return;
		
		// The button press catches only the frame the axis is pressed, and the axis sign chooses
		// the direction, using the same bounds as the on-screen arrows.
		if (Input.GetButtonDown ("Horizontal")){
			if (Input.GetAxis ("Horizontal") > 0)
				if (indiceTransporte < transportes.Length-1)
					ProximoTransporte();
		
			if (Input.GetAxis ("Horizontal") < 0)
				if (indiceTransporte > 0)
					TransporteAnterior();
		}

		if (GameInfo.UtilizandoGamepad()){
			// Customizing by gamepad needs both a customizable and an owned transport.
			if (Input.GetButtonDown ("Fire1") && transporteVisualizado.customizavel && playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo))
				Customizar(transporteVisualizado.instanciaLoja);
			
			// customizando is checked again because the Customizar call just above may have
			// changed it in this same frame.
			if (!customizando)
				if (Input.GetButtonDown ("Jump"))
					StartCoroutine (AcionarBotao(btAtivo));
		}
	}
	
	public override IEnumerator AcionarBotao (string _bt){
		yield return null;//aguarda 1 frame pra evitar conflito de eventos
		switch (_bt){
			case "btUsar":
				// Both conditions are checked again because btAtivo may be stale. The transport
				// may have been mounted or bought since OnGUI last set btAtivo, and then the call
				// does nothing.
				if (playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo) && playerInfo.GetTransportePadrao().codigo != transporteVisualizado.codigo)
					EscolherTransporte(transporteVisualizado);
				break;
			case "btComprar":
				if (!playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo) && playerInfo.GetPlayerStatus().GetMoedas() >= transporteVisualizado.preco)
					ComprarTransporte(transporteVisualizado);
				break;
		}
	}
	
	public override void OuyaGUI(){
		GUI.skin = ouyaSkin;
		
		if (!customizando){
			// Legends follow ownership. The default transport shows customize and back, another
			// owned one adds mount, and an unowned one shows buy and back. A transport that cannot
			// be customized drops the customize entry.
			if (transporteVisualizado.customizavel){
				if (playerInfo.GetTransportePadrao().codigo == transporteVisualizado.codigo)
					GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.U, textos.GetTexto(TextosEnum.CUSTOMIZAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
				else{
					if (playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo))
						GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.MONTAR), BotoesOUYA.U, textos.GetTexto(TextosEnum.CUSTOMIZAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
					else
						GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.COMPRAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
				}
			}else{
				if (playerInfo.GetTransportePadrao().codigo == transporteVisualizado.codigo)
					GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
				else{
					if (playerInfo.GetTransportesAdquiridos().Contains(transporteVisualizado.codigo))
						GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.MONTAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
					else
						GUIOuya.GetBotoes(guiRects.xLegendaGamepad, guiRects.yLegendaGamepad, BotoesOUYA.O, textos.GetTexto(TextosEnum.COMPRAR), BotoesOUYA.A, textos.GetTexto(TextosEnum.VOLTAR));
				}
			}
		}
	}
}

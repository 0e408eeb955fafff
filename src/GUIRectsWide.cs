using System;
using UnityEngine;

/// <summary>
/// Layout for screens wider than 3:2. The square layout centres a 1280-wide design in 1024 units;
/// here the design space is 1280 wide, so the rects drawn at screen level move right by 128.
/// </summary>
[Serializable]
public class GUIRectsWide : GUIRectsSquare  {
	
	public GUIRectsWide(){
		widthFixo = 1280.0f;
		// Fits a 5:3 area to the screen height, clamped to the screen width.
		w = Screen.height * 1.6667f;
		if (w > Screen.width)
			w = Screen.width;
		offset.x = (Screen.width - w) / 2;
		matrix = Matrix4x4.TRS(offset, Quaternion.identity, new Vector3(w / widthFixo, h / heightFixo, 1));
		if (PlayerPrefs.HasKey("ajusteTela"))
			AtualizarMatriz(PlayerPrefs.GetFloat("ajusteTela"));

		xLegendaGamepad += 128;
		grBoxDicas.x += 128;
		btVoltar.x += 128;
		grLoja.x += 128;
		grCreditos.x += 128;
		grStats.x += 128;
		grOpcoes.x += 128;
		grTransportes.x += 128;
		grCustomizarCamelo.x += 128;
		grTelaDePontos.x += 128;
		bgBoxMsgSair.x += 128;
		grBoxMsgSair.x += 128;
		grMenuPrincipal.x += 128;
		lbToqueNoQualario.x += 128;
		btJogar.x += 128;
		grPressioneParaJogar.x += 128;
		lbLogo.x += 128;
		lbCarregandoDados.x += 128;
		btPausePlay.x += 128;
		grMenuPause.x += 128;
		bgMenuPause.x += 128;
		grSalvarJogador.x += 128;
		telaBranca.x += 128;
		grIma.x += 128;
		grResistencia.x += 128;
		grAtaque.x += 128;
		bgAdsPause.x += 128;
	}
}

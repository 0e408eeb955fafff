/*
 * Sets up the 4:3 layout: a 1024x768 virtual canvas fitted to the screen height, then the position
 * of every GUI element in that canvas. Many groups start at negative coordinates with a width past
 * 1024 so that they stay centred on it: -128 plus half of 1280 is 512.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIRectsSquare : GUIRects  {
	
	public GUIRectsSquare(){
		widthFixo = 1024.0f;
		heightFixo = 768.0f;
		// Width that keeps 4:3 at full screen height; on a 1280x1024 screen it is about 1365, so
		// it is clamped to 1280, scaling x by 1.25 and y by about 1.333 and stretching the canvas.
		w = Screen.height * 1.333f;
		
		if (w > Screen.width)
            w = Screen.width;
		
        h = Screen.height;
		
        // offset.y is always 0 here because h equals the screen height.
        offset = Vector3.zero;
        offset.x = (Screen.width - w) / 2;
        offset.y = (Screen.height - h) / 2;

		matrix = Matrix4x4.TRS(offset, Quaternion.identity, new Vector3(w / widthFixo, h / heightFixo, 1));

		// A saved ajusteTela factor replaces the matrix just built with a scaled, recentred one.
		if (PlayerPrefs.HasKey("ajusteTela"))
			AtualizarMatriz(PlayerPrefs.GetFloat("ajusteTela"));

		grBoxDicas = new Rect(30, 92, 962, 594);
		
		//Menus
		bgBoxMenus = new Rect(158, 120, 962, 604);
		lbTituloMenus = new Rect(0, 126, 1280, 100);
		btVoltar = new Rect(910, 8, 109, 94);
		
		//Itens instanciados
		grLoja = new Rect(-128, -20, 1280, 800);
		grCreditos = new Rect(-128, -20, 1280, 800);
		grStats = new Rect(-128, -20, 1280, 800);
		grOpcoes = new Rect(-128, -20, 1280, 800);
		grTransportes = new Rect(-128, -20, 1280, 800);
		grCustomizarCamelo = new Rect(-128, -20, 1280, 800);
		
		//GPlus
		grTelaDePontos = new Rect(-128, -20, 1280, 800);
		btSocial = new Rect(170, 22, 100, 100);
		
		xLegendaGamepad = 824;
		yLegendaGamepad = 710;
		
		bgBoxMsgSair = new Rect(-138, -66, 1300, 900);
		grBoxMsgSair = new Rect(-128, -16, 1280, 800);

		//MainMenu
		grMenuPrincipal = new Rect(-238, 598, 1500, 170);
		btCreditos = new Rect(240, 76, 109, 94);
		btOpcoes = new Rect(1155, 76, 109, 94);
		btStats = new Rect(340, 76, 180, 94);
		btTransportes = new Rect(685, 76, 235, 94);
		btConquistas = new Rect(913, 76, 250, 94);
		btMaisJogos = new Rect(862, 10, 160, 94);

		//TelaInicia
		lbToqueNoQualario = new Rect(0, 600, 1024, 50);
		btJogar = new Rect(395, 300, 234, 300);		
		grPressioneParaJogar = new Rect(0, 640, 1024, 60);	    
		lbLogo = new Rect(184, 111, 657, 198);
		btAvaliarJogo = new Rect(240, 0, 200, 74);
		btRemoverAnuncios = new Rect(940, 0, 324, 74);
		btVisual = new Rect(512, 76, 180, 94);
		lbCarregandoDados = new Rect(0, 150, 1024, 100);
		
		//Pause
		btPausePlay = new Rect(910, 8, 109, 94);
		grMenuPause = new Rect(-128, 20, 1280, 800);
		bgMenuPause = new Rect(-138, -66, 1300, 900);
		grSalvarJogador = new Rect(302, 256, 430, 300);
		
		//GameOver
		telaBranca = new Rect(-238, -100, 1500, 1000);

		grIma = new Rect(670, 12, 280, 80);
		grResistencia = new Rect(12, 690, 500, 80);
		grAtaque = new Rect(282, 690, 500, 80);

		btJogarDeNovo = new Rect(478, 692, 100, 94);
		btVoltarAoMenu = new Rect(592, 692, 100, 94);
		btTwitter = new Rect(704, 692, 100, 94);
		// btAvancar shares the slot of btVoltarAoMenu, and btAchievements shares the slot of
		// btTwitter.
		btAvancar = new Rect(592, 692, 100, 94);
		btRanking = new Rect(816, 692, 100, 94);
		btAchievements = new Rect(704, 692, 100, 94);

		bgBoxConquistas = new Rect(158, 120, 932, 604);
		bgAdsPause = new Rect(-120, 0, 1264, 30);
	}
}

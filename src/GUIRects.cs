/*
 * Holds one layout object that maps a fixed virtual GUI canvas onto the real screen. GetInstance
 * builds it on first use from GetRatio, the longer screen side over the shorter: up to 1.5 gives
 * GUIRectsSquare, above it GUIRectsWide. Subclass constructors set the sizes and every Rect, and
 * AtualizarMatriz rebuilds matrix from them.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIRects  {
	[NonSerialized]
	private static float screenRatio;
	[NonSerialized]
	private static GUIRects instance;
    protected Vector3 offset;
	/// <summary>
	/// w and h are the fitted canvas size in screen pixels, and widthFixo and heightFixo are the
	/// virtual size that the Rects use.
	/// </summary>
	protected float w, h, heightFixo, widthFixo;
	public Matrix4x4 matrix;
	
	public Rect grBoxDicas;
	public Rect bgBoxMenus;
	public Rect lbTituloMenus;
	public Rect btVoltar;
	public Rect grLoja;
	public Rect grCreditos;
	public Rect grStats;
	public Rect grOpcoes;
	public Rect grTransportes;
	public Rect grCustomizarCamelo;
	public Rect grTelaDePontos;
	public Rect btSocial;
	public  int xLegendaGamepad;
	public  int yLegendaGamepad;
	public Rect bgBoxMsgSair;
	public Rect grBoxMsgSair;
	public Rect grMenuPrincipal;
	public Rect btCreditos;
	public Rect btOpcoes;
	public Rect btStats;
	public Rect btTransportes;
	public Rect btConquistas;
	public Rect btMaisJogos;
	public Rect lbToqueNoQualario;
	public Rect btJogar;
	public Rect grPressioneParaJogar;
	public Rect lbLogo;
	public Rect btAvaliarJogo;
	public Rect btRemoverAnuncios;
	public Rect btVisual;
	public Rect lbCarregandoDados;
	public Rect btPausePlay;
	public Rect grMenuPause;
	public Rect bgMenuPause;
	public Rect grSalvarJogador;
	public Rect telaBranca;
	public Rect grIma;
	public Rect grResistencia;
	public Rect grAtaque;
	public Rect btJogarDeNovo;
	public Rect btVoltarAoMenu;
	public Rect btTwitter;
	public Rect btAvancar;
	public Rect btRanking;
	public Rect btAchievements;
	public Rect bgBoxConquistas;
	public Rect bgAdsPause;


	private  static void NewInstance(){
		screenRatio = GetRatio();
		if (screenRatio <= 1.5f)
			instance = new GUIRectsSquare();
		else
			instance = new GUIRectsWide();
	}
	
	public  static GUIRects GetInstance(){
		if (instance == null)
			NewInstance();
		return instance;
	}
	
	public  static float GetRatio(){
		// Recomputes only while the cache is below 1, as on first use when it is still 0; a
		// portrait 768x1024 screen gives 0.75, which is inverted to 1.333.
		if (!(screenRatio >= 1)) {
			float w = Screen.width;
			float h = Screen.height;
			float rat = w / h;
			if (!(rat >= 1))
				rat = 1 / rat;
			screenRatio = rat;
		}
		return screenRatio;
	}

	/// <summary>
	/// Scales the fitted size by vl and recentres it; with w 1024 and h 768 on a 1024x768 screen,
	/// vl 0.9 gives 921.6x691.2 at offset (51.2, 38.4).
	/// </summary>
	public virtual void AtualizarMatriz(float vl) {
        float wFix = w * vl;
        float hFix = h * vl;

        offset = Vector3.zero;
        offset.x = (Screen.width - wFix) / 2;
        offset.y = (Screen.height - hFix) / 2;
		
		matrix = Matrix4x4.TRS(offset, Quaternion.identity, new Vector3(wFix / widthFixo, hFix / heightFixo, 1));
	}
}

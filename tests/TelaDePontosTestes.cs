using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TelaDePontosTestes
{
	static readonly string[] camelo = { "transportes=CAMELO_BLINDADO", "transportePadrao=CAMELO_BLINDADO",
		"cameloArmas=AC000", "cameloArmaduras=ARC000", "cameloEspeciais=EC000", "cameloArma=AC000",
		"cameloArmadura=ARC000", "cameloEspecial=EC000", "cameloNivel=1", "cameloExperiencia=2350" };

	// A run of so many frames (0.16 m each), ended from the pause menu.
	static void CorrerEDesistir(int quadros)
	{
		Tela.Clicar(Tela.Texto("JOGAR"));
		Tela.Esperar(quadros);
		Desistir();
	}

	static void Desistir()
	{
		Tela.Tecla("Menu");
		Tela.Clicar(Tela.Texto("DESISTIR"));
		Tela.Clicar(Tela.Texto("SIM"));
		Tela.Esperar(2);
	}

	// The score screen's picture buttons are known by the icon drawn on them.
	static Motor.Controle Icone(string estilo)
	{
		return Motor.Controles.FirstOrDefault(c => c.Estilo == estilo);
	}

	static void ClicarIcone(string estilo)
	{
		Rect r = Icone(estilo).Rect;
		Tela.Clicar(r.x + r.width / 2, r.y + r.height / 2);
	}

	[Fact]
	public void UmaCorridaEncerradaMostraOsPlacaresECompartilhaRepeteEVoltaAoMenu()
	{
		Tela.Iniciar("idioma=ENGLISH", "dicas=0");
		CorrerEDesistir(400);
		Assert.True(Tela.Mostra(Tela.Texto("FIM_DE_JOGO")));
		Assert.True(Tela.Mostra("64 m"));
		Assert.Equal(3, Motor.Controles.Count(c => c.Texto == "0" && c.Estilo == "textoMedioGrandeDireita"));
		Assert.True(Tela.Mostra("640"));
		Assert.NotNull(Icone("trofeu"));
		Assert.True(Tela.Mostra(Tela.Texto("NOVO_RECORDE") + "!!!"));

		ClicarIcone("btTwitter");
		Assert.Contains(Motor.Linhas, l => l.StartsWith("OpenURL https://twitter.com/intent/tweet?text=") && l.Contains("64%20m"));

		ClicarIcone("btJogarDeNovo");
		float x = GameObject.Find("Qualario").transform.position.x;
		Tela.Esperar(10);
		Assert.True(GameObject.Find("Qualario").transform.position.x > x + 1);
		Assert.False(Tela.Mostra(Tela.Texto("JOGAR")));
		Assert.False(Tela.Mostra(Tela.Texto("FIM_DE_JOGO")));

		Desistir();
		ClicarIcone("btMenu");
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
		x = GameObject.Find("Qualario").transform.position.x;
		Tela.Esperar(20);
		Assert.Equal(x, GameObject.Find("Qualario").transform.position.x);
	}

	/// <summary>
	/// placar holds the score first and the distance second: each mark goes with its own record.
	/// </summary>
	[Fact]
	public void SoOsRecordesBatidosGanhamMarca()
	{
		Tela.Iniciar("idioma=ENGLISH", "dicas=0", "maxDistancia=50", "maxPontos=100000");
		CorrerEDesistir(400);
		Assert.Single(Motor.Controles, c => c.Estilo == "trofeu");
		Assert.InRange(Icone("trofeu").Rect.y - Tela.Controle("64 m").Rect.y, 0, 20);
		Assert.False(Tela.Mostra(Tela.Texto("NOVO_RECORDE") + "!!!"));
	}

	[Fact]
	public void UmaConquistaDaCorridaMostraSeuPremioQueVaiParaAsMoedasEFicaNoSave()
	{
		string arquivo = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
		Tela.IniciarCom(arquivo, "idioma=ENGLISH", "dicas=0");
		CorrerEDesistir(700);
		Assert.Null(Icone("btMenu"));
		Tela.Clicar(">>");
		Assert.True(Tela.Mostra(Tela.Texto("CONQUISTAS_ALCANCADAS")));
		Assert.True(Tela.Mostra("just a run"));
		Assert.Equal(2, Motor.Controles.Count(c => c.Texto == "100"));
		Assert.Equal("100", PlayerPrefs.GetString("moedas"));
		ClicarIcone("btMenu");
		Assert.True(Tela.Mostra("100"));

		// Read again from the file, on a console whose stick scrolls the list down to rows 8 to 12.
		Tela.NovoProcesso(arquivo, "Android", "OUYA");
		Tela.Esperar(60);
		File.Delete(arquivo);
		Tela.Clicar(Tela.Texto("CONQUISTAS"));
		Motor.Segurar("Vertical", -1);
		Tela.Esperar(50);
		Assert.Equal("bgFaixaHorizontal", Motor.Controles[Motor.Controles.FindIndex(c => c.Texto == "just a run") - 2].Estilo);
		Assert.True(Tela.Mostra("<color='silver'>" + Tela.Texto("DESCONHECIDO") + "</color>"));
		Assert.True(Tela.Mostra("<color='silver'>practicing</color>"));
	}

	[Fact]
	public void UmaConquistaJaGanhaNaoVoltaNemPaga()
	{
		Tela.Iniciar("idioma=ENGLISH", "dicas=0", "conquistas=CONQ10");
		CorrerEDesistir(700);
		Assert.NotNull(Icone("btMenu"));
		Assert.Equal("0", PlayerPrefs.GetString("moedas"));
	}

	/// <summary>
	/// 80 m on the camel at 2350 of the 2400 that level 2 needs: the page fills 2 a frame once open.
	/// </summary>
	[Fact]
	public void OCameloBlindadoSobeDeNivelAosPoucosNaTelaEFicaNoSave()
	{
		Tela.Iniciar(camelo.Concat(new[] { "idioma=ENGLISH", "dicas=0" }).ToArray());
		CorrerEDesistir(500);
		Assert.Equal("2", PlayerPrefs.GetString("cameloNivel"));
		Assert.Equal("2430", PlayerPrefs.GetString("cameloExperiencia"));
		Tela.Esperar(60);
		Tela.Clicar(">>");
		Assert.True(Tela.Mostra(Tela.Texto("CAMELO_BLINDADO")));
		Assert.True(Tela.Mostra(Tela.Texto("NIVEL") + " 1"));
		Assert.Null(Icone("btMenu"));

		Tela.Esperar(30);
		Assert.True(Tela.Mostra(Tela.Texto("NIVEL") + " 2"));
		Assert.True(Tela.Mostra(Tela.Texto("NIVEL") + " 3"));
		Assert.Null(Icone("btMenu"));
		Tela.Esperar(15);
		Assert.NotNull(Icone("btMenu"));
		// The bar is cut to its share of the level: 30 of the 5700 from level 2 to 3.
		Assert.Equal(736 * 30 / 5700, Icone("barra").Rect.width);
	}
}

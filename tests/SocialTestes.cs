// Social sign-in on iPhone, the ads helper's messages, the device language and gamepad play.
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class SocialTestes
{
	static string Sincronizando()
	{
		return Tela.Texto("FR024") + "...";
	}

	[Fact]
	public void NoIPhoneOMenuEntraESincronizaOsQuatroPlacares()
	{
		Tela.NovoProcesso(null, "IPhonePlayer");
		// The service already holds a best score, so the first board is received; the other three load
		// with no score of the player.
		Social.ReportScore(120, SocialHelper.GetCodigoPlacar(PlacaresSociais.MELHOR_PONTUACAO), null);
		while (!Tela.Mostra(Tela.Texto("OPCOES")))
			Tela.Esperar(1);
		Tela.Clicar(Tela.Texto("OPCOES"));
		Assert.True(Tela.Mostra(Sincronizando()));
		Tela.Esperar(5);
		Assert.False(Tela.Mostra(Sincronizando()));
		Assert.True(Tela.Mostra(Tela.Texto("CONFIGURACOES")));
		Assert.False(GameCenterHelper.Trabalhando());
		Assert.Equal(SocialHelper.GetCodigoPlacar(PlacaresSociais.DISTANCIA_TOTAL), GameCenterHelper.GetPlacarId());

		Tela.Tecla("Back");
		Tela.Clicar(Tela.Texto("CONQUISTAS"));
		// The social button (GUIRects.btSocial) has no text.
		Tela.Clicar(220, 52);
		Assert.Contains("Social.ShowAchievementsUI", Motor.Linhas);
		Tela.Tecla("Back");
		Tela.Clicar(Tela.Texto("STATUS"));
		Tela.Clicar(220, 52);
		Assert.Contains("Social.ShowLeaderboardUI", Motor.Linhas);
	}

	/// <summary>
	/// A run's end reports the four leaderboards (best and total score and distance), signed in only.
	/// </summary>
	[Fact]
	public void OFimDaPartidaEntregaOsQuatroPlacaresSoComLogin()
	{
		foreach (string plataforma in new[] { "IPhonePlayer", "WindowsPlayer" }) {
			Tela.NovoProcesso(null, plataforma);
			Tela.Esperar(70);
			Assert.Equal(plataforma == "IPhonePlayer", GameCenterHelper.Logado());
			Tela.Clicar(Tela.Texto("JOGAR"));
			Tela.Tecla("Jump");
			Tela.Esperar(50);
			Tela.Tecla("Menu");
			Tela.Clicar(Tela.Texto("DESISTIR"));
			Tela.Clicar(Tela.Texto("SIM"));
			PlayerInfo info = PlayerInfo.GetPlayerInfo();
			var esperados = new[] { (PlacaresSociais.MELHOR_DISTANCIA, info.distancia), (PlacaresSociais.PONTUACAO_TOTAL, info.GetPontosTotais()),
				(PlacaresSociais.DISTANCIA_TOTAL, info.GetDistanciaTotal()), (PlacaresSociais.MELHOR_PONTUACAO, info.pontos) };
			foreach (var (tipo, valor) in esperados) {
				ILeaderboard placar = Social.CreateLeaderboard();
				placar.id = SocialHelper.GetCodigoPlacar(tipo);
				bool recebeu = false;
				placar.LoadScores(ok => recebeu = ok);
				Tela.Esperar(1);
				Assert.Equal(plataforma == "IPhonePlayer", recebeu);
				if (recebeu)
					Assert.Equal(valor, (int)placar.localUserScore.value);
			}
		}
	}

	[Fact]
	public void UmBannerSeguraATelaDeCarregamentoAteFechar()
	{
		Tela.NovoProcesso();
		GameObject.Find("Anuncios").SendMessage("TemBanner", "ok");
		Tela.Esperar(100);
		Assert.Null(MenuPrincipal.GetInstance());
		GameObject.Find("Anuncios").SendMessage("FechouBanner", "ok");
		Tela.Esperar(30);
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
	}

	[Fact]
	public void UmCliqueNoBannerLiberaOMenuUmSegundoDepois()
	{
		Tela.NovoProcesso();
		GameObject.Find("Anuncios").SendMessage("TemBanner", "ok");
		Tela.Esperar(40);
		GameObject.Find("Anuncios").SendMessage("ClicouNoBanner", "ok");
		Tela.Esperar(45);
		Assert.Null(MenuPrincipal.GetInstance());
		Tela.Esperar(40);
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
	}

	[Fact]
	public void SoOPortuguesTrocaOIdiomaDoAparelho()
	{
		Tela.NovoProcesso(idioma: "pt_BR.UTF-8");
		Tela.Esperar(60);
		Assert.True(Tela.Mostra("Opções"));
		Tela.NovoProcesso(idioma: "es_ES.UTF-8");
		Tela.Esperar(60);
		Assert.True(Tela.Mostra("Options"));
	}

	[Fact]
	public void ComGamepadOMenuDePausaDaAVoltaNosBotoes()
	{
		Tela.NovoProcesso(gamepad: true);
		Tela.Esperar(60);
		Tela.Tecla("Jump");
		Assert.True(Dicas.TemDica());
		Tela.Tecla("Jump");
		Tela.Tecla("JoystickButton7");
		Assert.True(Tela.Mostra(Tela.Texto("RETOMAR")));
		// Up from the first button (Resume) goes round to the last (Quit).
		Tela.Tecla("Vertical", 1);
		Tela.Tecla("Jump");
		Assert.True(Tela.Mostra(Tela.Texto("SIM")));
		// The confirmation keeps the index (No); right from the last goes round to Yes.
		Tela.Tecla("Horizontal", 1);
		Tela.Tecla("Jump");
		Assert.False(Tela.Mostra(Tela.Texto("SIM")));
		Assert.True(Tela.Mostra(Tela.Texto("PONTUACAO")));
	}

	[Fact]
	public void NoOuyaAsOpcoesMostramAsLegendasEAndamPeloEixo()
	{
		Tela.NovoProcesso(null, "Android", "OUYA");
		Tela.Esperar(60);
		Tela.Clicar(Tela.Texto("OPCOES"));
		Assert.True(Tela.Mostra(Tela.Texto("SELECIONAR")));
		Assert.True(Tela.Mostra(Tela.Texto("VOLTAR")));
		Tela.Tecla("Vertical", -1);
		Assert.True(Tela.Mostra("<color='yellow'>" + Tela.Texto("DICAS") + "</color>"));
	}
}

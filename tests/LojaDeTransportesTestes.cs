// The vehicle shop and the armoured camel's customisation, driven as a user does.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LojaDeTransportesTestes
{
	/// <summary>
	/// Returns the text of the first control with this style at x 306. The tests read the shown
	/// vehicle's name and description from that spot.
	/// </summary>
	static string Mostrado(string estilo)
	{
		return Motor.Controles.First(c => c.Estilo == estilo && c.Rect.x == 306).Texto;
	}

	/// <summary>
	/// Builds the buy button's label: the COMPRAR text, a newline, then the price with the current
	/// culture's group separator. For example, 25000 gives "25,000" when that separator is a comma.
	/// </summary>
	static string Preco(int preco)
	{
		return Tela.Texto("COMPRAR") + "\n" + preco.ToString("0,0");
	}

	/// <summary>
	/// Unlike Preco, the amount has no separators: 3000 gives "3000 " followed by the MOEDAS text.
	/// </summary>
	static string Moedas(int valor)
	{
		return valor + " " + Tela.Texto("MOEDAS");
	}

	/// <summary>
	/// Opens the shop on the armoured camel (the save's default vehicle) and its customisation.
	/// </summary>
	static void AbrirCustomizacao(params string[] save)
	{
		Tela.Iniciar(save.Concat(new[] { "transportes=CAMELO_BLINDADO", "transportePadrao=CAMELO_BLINDADO" }).ToArray());
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		// The customisation button is clicked by its position, not by a text.
		Tela.Clicar(921, 588);
	}

	[Fact]
	public void PassaPelosSeteCompraMontaEAProximaCorridaUsaOTransporte()
	{
		// The save goes to a temp file so that the second start reads back what the first one
		// bought and mounted.
		string save = Path.GetTempFileName();
		Tela.IniciarCom(save, "moedas=200000");
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		TextosTransportes textos = (TextosTransportes)GameObject.Find("Menu").GetComponent(typeof(TextosTransportes));
		// Walks the vehicles in enum order, pressing >> after each one, so the shop's order must
		// match the enum's order.
		foreach (string codigo in Enum.GetNames(typeof(EnumTextosTransportes))) {
			Assert.Equal(textos.GetNome(codigo), Mostrado("textoMedioGrandeEsquerda"));
			Assert.Equal(textos.GetDescricao(codigo), Mostrado("textoNormalEsquerda"));
			if (codigo == "KIBE_TUNADO") {
				// The kibe costs 25000: 200000 − 25000 leaves the 175000 coins that are checked
				// below.
				Tela.Clicar(Preco(25000));
				Tela.Clicar(Tela.Texto("MONTAR"));
				Assert.True(Tela.Mostra("175000") && Tela.Mostra(Tela.Texto("MONTADO")));
			}
			Tela.Clicar(">>");
		}
		// After the last vehicle, >> is drawn inactive.
		Assert.Equal("botaoInativo", Tela.Controle(">>").Estilo);
		Application.Quit();

		Tela.IniciarCom(save);
		// The file can go once the start has read it; the asserts below use the loaded prefs.
		File.Delete(save);
		Assert.Equal("KIBE_TUNADO", PlayerPrefs.GetString("transportes"));
		Assert.True(Tela.Mostra("175000"));
		Tela.Clicar(Tela.Texto("JOGAR"));
		// The run's player object must carry the kibe's controller, so the default vehicle was
		// saved.
		Assert.NotNull(GameObject.Find("Qualario").GetComponent(typeof(KibeTunadoController)));
	}

	[Fact]
	public void CustomizacaoListaOsTiposPulaUmNivelCompraEEquipaUmaParte()
	{
		// With 15 emeralds, skipping a level costs 10 and leaves the 5 checked below, and level 2
		// brings 2400 experience.
		AbrirCustomizacao("moedas=10000", "esmeraldas=15");
		Assert.True(Tela.Mostra("no weapon") && Tela.Mostra("shotgun"));
		Tela.Clicar(Tela.Texto("ARMADURAS"));
		Assert.True(Tela.Mostra("default armor") && Tela.Mostra("moon armor"));
		Tela.Clicar(Tela.Texto("ESPECIAIS"));
		Assert.True(Tela.Mostra("no special") && Tela.Mostra("attract coins"));

		Tela.Clicar(Tela.Texto("PULAR_NIVEL"));
		Tela.Clicar(Tela.Texto("COMPRAR"));
		Assert.True(Tela.Mostra(Tela.Texto("NIVEL") + " 2"));
		Assert.Equal(5, PlayerPrefs.GetInt("esmeraldas"));
		Assert.Equal(2400, PlayerPrefs.GetInt("cameloExperiencia"));

		Tela.Clicar(Tela.Texto("ARMAS"));
		// The shotgun costs 3000: 10000 − 3000 leaves 7000. The owned weapons are saved as
		// concatenated codes (AC000 then AC001), and the equipped one is saved alone.
		Tela.Clicar(Moedas(3000));
		Tela.Clicar(Tela.Texto("EQUIPAR"));
		Assert.Equal(7000, PlayerPrefs.GetInt("moedas"));
		Assert.Equal("AC000AC001", PlayerPrefs.GetString("cameloArmas"));
		Assert.Equal("AC001", PlayerPrefs.GetString("cameloArma"));
		CustomizacoesCamelo camelo = (CustomizacoesCamelo)UnityEngine.Object.FindObjectOfType(typeof(CustomizacoesCamelo));
		Assert.Equal("AC001", camelo.GetArma().cod);
	}

	/// <summary>
	/// An iPhone has no Back key: the on-screen arrow closes the customisation, then the shop.
	/// </summary>
	[Fact]
	public void NoIPhoneASetaFechaACustomizacaoEOsTransportes()
	{
		Tela.NovoProcesso(null, "IPhonePlayer");
		PlayerPrefs.SetString("transportes", "CAMELO_BLINDADO");
		PlayerPrefs.SetString("transportePadrao", "CAMELO_BLINDADO");
		// The prefs are set after the process starts and before the 60 frames of loading, so the
		// menu sees the armoured camel as owned.
		Tela.Esperar(60);
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		Tela.Clicar(921, 588);
		Assert.True(Tela.Mostra(Tela.Texto("ARMAS")));
		for (int i = 0; i < 2; i++) {
			// The arrow's rect is looked up again each time: the first click closes the
			// customisation and the second closes the shop.
			Rect seta = Motor.Controles.First(c => c.Estilo == "setaParaEsquerda").Rect;
			Tela.Clicar(seta.x + 5, seta.y + 5);
		}
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
	}

	[Fact]
	public void SoCompraOQueOSaldoPaga()
	{
		// 5000 coins buy the first vehicle exactly, leaving 0. The next one costs 10000, so its
		// button is inactive, the click changes nothing, and CAMELO stays the owned vehicle.
		Tela.Iniciar("moedas=5000");
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		Tela.Clicar(Preco(5000));
		Assert.Equal(0, PlayerPrefs.GetInt("moedas"));
		Tela.Clicar(">>");
		Assert.Equal("botaoInativo", Tela.Controle(Preco(10000)).Estilo);
		Tela.Clicar(Preco(10000));
		Assert.Equal("CAMELO", PlayerPrefs.GetString("transportes"));

		// With 10 emeralds the first skip spends them all, so the second skip shows no buy button.
		// The 3000-coin weapon stays unbought with 2999 coins, so the level, the weapon list and
		// the coins are unchanged.
		AbrirCustomizacao("moedas=2999", "esmeraldas=10");
		Tela.Clicar(Tela.Texto("PULAR_NIVEL"));
		Tela.Clicar(Tela.Texto("COMPRAR"));
		Tela.Clicar(Tela.Texto("PULAR_NIVEL"));
		Assert.False(Tela.Mostra(Tela.Texto("COMPRAR")));
		Tela.Clicar(Tela.Texto("VOLTAR"));
		Tela.Clicar(Moedas(3000));
		Assert.Equal(2, PlayerPrefs.GetInt("cameloNivel"));
		Assert.Equal("AC000", PlayerPrefs.GetString("cameloArmas"));
		Assert.True(Tela.Mostra("2999"));
	}

	[Fact]
	public void ParteAcimaDoNivelDoCameloNaoSeVende()
	{
		AbrirCustomizacao("moedas=10000");
		// NIVEL_NECESSARIO holds a # that is replaced by the required level.
		string nivel2 = Tela.Texto("NIVEL_NECESSARIO").Replace("#", "2");
		Assert.Equal("botaoInativo", Tela.Controle(nivel2).Estilo);
		Assert.False(Tela.Mostra(Moedas(3000)));
		Tela.Clicar(nivel2);
		Assert.True(Tela.Mostra("10000"));
		// Clicking the inactive button bought nothing: the coins stay 10000 and only the default
		// weapon AC000 is owned.
		Assert.Equal("AC000", CameloBlindado.GetCameloBlindado().GetPartesCompradas(TipoDeParteCamelo.ARMA));
	}

	/// <summary>
	/// With a pad, Fire1 customises the armoured camel only once it is bought, as the screen's button does.
	/// </summary>
	[Fact]
	public void ComGamepadSoCustomizaOTransporteComprado()
	{
		Tela.NovoProcesso(gamepad: true);
		PlayerPrefs.SetString("moedas", "40000");
		Tela.Esperar(60);
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		// Four steps right reach the armoured camel. Fire1 does nothing there until Jump buys it
		// out of the 40000 coins.
		for (int i = 0; i < 4; i++) Tela.Tecla("Horizontal", 1);
		Tela.Tecla("Fire1");
		Assert.False(Tela.Mostra(Tela.Texto("ARMAS")));
		Tela.Tecla("Jump");
		Assert.Equal("CAMELO_BLINDADO", PlayerPrefs.GetString("transportes"));
		Tela.Tecla("Fire1");
		Assert.True(Tela.Mostra(Tela.Texto("ARMAS")));
	}
}

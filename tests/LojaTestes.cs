// The in-app store: the store job through the purchase service's stand-in (unpaid), purchases that a
// test's own call marks paid, the rule that delivery rests on (the product found by its PSM code) and
// the in-game store over the paused run.
using System.IO;
using System.Linq;
using Compras;
using UnityEngine;
using Xunit;

public class LojaTestes
{
	static void AbrirDesbloqueioDoVisual()
	{
		Tela.Clicar(Tela.Texto("VISUAL"));
		// Waits 200 frames after opening VISUAL before the unlock button is clicked.
		Tela.Esperar(200);
		Tela.Clicar(Tela.Texto("DESBLOQUEAR_RECURSO"));
	}

	[Fact]
	public void ALojaListaOsOitoPacotesEUmaCompraVoltaSemPagamento()
	{
		Tela.Iniciar("moedas=500");
		Tela.Clicar(Tela.Texto("LOJA"));
		// The eight price buttons are two rows of four packs, read in drawing order.
		string[] precos = Motor.Controles.Where(c => c.Tipo == "Button" && c.Texto.StartsWith("$")).Select(c => c.Texto).ToArray();
		Assert.Equal(new[] { "$0.99", "$2.99", "$4.99", "$9.99", "$0.99", "$2.99", "$4.99", "$9.99" }, precos);

		Tela.Clicar("$2.99");
		// While the purchase is pending, the prices give way to the working text. After 60 frames
		// they come back with the coins still at 500, because the purchase returns unpaid.
		Assert.True(Tela.Mostra(Tela.Texto("TRABALHANDO") + "..."));
		Assert.False(Tela.Mostra("$2.99"));
		Tela.Esperar(60);
		Assert.True(Tela.Mostra("$2.99"));
		Assert.True(Tela.Mostra("500"));
		Assert.Equal(500, PlayerPrefs.GetInt("moedas"));
	}

	[Fact]
	public void RemoverAnunciosEDesbloquearVisualMostramSeuProdutoEResgatarNaoAchaNada()
	{
		Tela.Iniciar();
		Tela.Clicar(Tela.Texto("REMOVER_ANUNCIOS"));
		Assert.True(Tela.Mostra("$1.99"));
		Assert.True(Tela.Mostra("Unlock looks"));
		// Clicked by position at 1092,55, since that control is not matched by a text. Afterwards
		// the menu's VISUAL button is reached again.
		Tela.Clicar(1092, 55);

		AbrirDesbloqueioDoVisual();
		Assert.True(Tela.Mostra("$1.99"));
		Tela.Clicar(Tela.Texto("RESGATAR_COMPRAS"));
		// With nothing bought, restoring shows the FR016 text and unlocks nothing.
		Assert.True(Tela.Mostra(Tela.Texto("FR016") + "..."));
		Assert.False(PlayerInfo.GetPlayerInfo().desbloqueouVisual);
	}

	[Fact]
	public void ComprasQueOTesteMarcaPagasEntregamMoedasEsmeraldasEODesbloqueioESalvam()
	{
		string arquivo = Path.Combine(Path.GetTempPath(), "loja-" + System.Guid.NewGuid() + ".prefs");
		Tela.IniciarCom(arquivo);
		Tela.Clicar(Tela.Texto("LOJA"));
		// A mark covers only the next purchase, so one is placed before each click.
		ServicoDeCompras.MarcarProximaCompraPaga();
		Tela.Clicar("$4.99");
		Tela.Esperar(60);
		ServicoDeCompras.MarcarProximaCompraPaga();
		// The emerald packs are the second row, so the last $2.99 button is clicked at its centre;
		// clicking the text would hit the first row's button.
		Rect esmeraldas = Motor.Controles.Last(c => c.Texto == "$2.99").Rect;
		Tela.Clicar(esmeraldas.x + esmeraldas.width / 2, esmeraldas.y + esmeraldas.height / 2);
		Tela.Esperar(60);
		// After the two packs the coins read 130000. The save then holds 160000, because the
		// unlock brings 30000 coins more, as the test below also shows.
		Assert.True(Tela.Mostra("130000"));
		Assert.True(Tela.Mostra("150"));
		Tela.Clicar(1092, 55);

		AbrirDesbloqueioDoVisual();
		ServicoDeCompras.MarcarProximaCompraPaga();
		Tela.Clicar("$1.99");
		Tela.Esperar(60);
		Assert.False(Tela.Mostra(Tela.Texto("DESBLOQUEAR_RECURSO")));
		string[] salvo = File.ReadAllLines(arquivo);
		File.Delete(arquivo);
		Assert.Contains("moedas=160000", salvo);
		Assert.Contains("esmeraldas=150", salvo);
		Assert.Contains("desVis=1", salvo);
	}

	[Fact]
	public void ResgatarEntregaSoODesbloqueioAchadoPeloCodigoPSMEQueJaEPossuidoNaoSeCompraDeNovo()
	{
		Tela.Iniciar();
		// PCTM01 is owned but is not the unlock's PSM code, so restoring still finds nothing
		// (FR016).
		ServicoDeCompras.AdicionarComprado("PCTM01");
		AbrirDesbloqueioDoVisual();
		Tela.Clicar(Tela.Texto("RESGATAR_COMPRAS"));
		Assert.True(Tela.Mostra(Tela.Texto("FR016") + "..."));
		Tela.Esperar(60);

		// With DESVIS already owned, buying again shows FR025 and does not unlock. A later restore
		// does unlock it and delivers the 30000 coins.
		ServicoDeCompras.AdicionarComprado("DESVIS");
		Tela.Clicar("$1.99");
		Tela.Esperar(30);
		Assert.True(Tela.Mostra(Tela.Texto("FR025")));
		Assert.False(PlayerInfo.GetPlayerInfo().desbloqueouVisual);
		Tela.Esperar(120);
		Tela.Clicar(Tela.Texto("RESGATAR_COMPRAS"));
		Assert.True(PlayerInfo.GetPlayerInfo().desbloqueouVisual);
		Assert.Equal(30000, PlayerPrefs.GetInt("moedas"));
	}

	/// <summary>
	/// With a gamepad: Fire2 opens the store over the paused run, the keys buy, Back resumes the run.
	/// </summary>
	[Fact]
	public void NaCorridaFire2AbreALojaSobreOJogoPausadoCompraPelasTeclasEFecharRetomaACorrida()
	{
		Tela.NovoProcesso(gamepad: true);
		Tela.Esperar(60);
		Tela.Clicar(Tela.Texto("JOGAR"));
		Tela.Esperar(100);
		// Jump dismisses the hint so that the run starts before Fire2 opens the store.
		Tela.Tecla("Jump");
		Tela.Esperar(50);
		Tela.Tecla("Fire2");
		Assert.True(MenuInGame.Pausado());
		Assert.True(Tela.Mostra("$9.99"));
		float x = GameObject.Find("Qualario").transform.position.x;
		Tela.Esperar(20);
		// The player's x staying fixed for 20 frames shows that the run is paused under the store.
		Assert.Equal(x, GameObject.Find("Qualario").transform.position.x);
		Assert.DoesNotContain(Motor.Controles, c => c.Texto == "" && c.Estilo == "botao");
		ServicoDeCompras.MarcarProximaCompraPaga();
		// One step right, then Jump, buys the selected pack; marked paid, it brings the coins to
		// 50000.
		Tela.Tecla("Horizontal", 1);
		Tela.Tecla("Jump");
		Tela.Esperar(60);
		Assert.Equal(50000, PlayerInfo.GetPlayerInfo().GetMoedas());

		Tela.Tecla("Back");
		Tela.Esperar(20);
		Assert.False(MenuInGame.Pausado());
		Assert.False(Tela.Mostra("$9.99"));
		// After Back the run moves on from the x recorded while paused.
		Assert.True(GameObject.Find("Qualario").transform.position.x > x);
	}
}

// The character's looks: hats and outfits paged in price order, bought with coins, worn, taken once
// for a tweet, and the store's unlock page.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class VisualTestes
{
	static void AbrirVisual()
	{
		Tela.Clicar(Tela.Texto("VISUAL"));
		Tela.Esperar(120);
	}

	static string Nome()
	{
		return Motor.Controles.First(c => c.Estilo == "textoMedioGrandeCentro").Texto;
	}

	static int Moedas()
	{
		return PlayerInfo.GetPlayerInfo().GetMoedas();
	}

	static bool Botao(string texto)
	{
		return Motor.Controles.Any(c => c.Texto == texto && c.Tipo == "Button");
	}

	// The names met by ">>" from the one shown to the last.
	static List<string> Paginar()
	{
		List<string> nomes = new List<string> { Nome() };
		while (Botao(">>")) {
			Tela.Clicar(">>");
			nomes.Add(Nome());
		}
		return nomes;
	}

	static List<string> PorPreco(string pasta)
	{
		return Resources.LoadAll(pasta).Select(o => (VisualDoQualario)((GameObject)o).GetComponent(typeof(VisualDoQualario)))
			.OrderBy(v => v.preco).Select(v => v.nome).ToList();
	}

	// The looks unlock, bought through the purchase service with this test's own paid mark (and its 30,000 coins).
	static void Desbloquear()
	{
		Tela.Clicar(Tela.Texto("DESBLOQUEAR_RECURSO"));
		Assert.True(Tela.Mostra(Tela.Texto("FR027")));
		Compras.ServicoDeCompras.MarcarProximaCompraPaga();
		Tela.Clicar("$1.99");
		Tela.Esperar(60);
	}

	// The hats that the character wears on its head, as the scene shows it.
	static string[] NaCabeca()
	{
		return GameObject.Find("cabeca").transform.Cast<Transform>().Where(t => t.gameObject.activeInHierarchy).Select(t => ((VisualDoQualario)t.GetComponent(typeof(VisualDoQualario))).codigo).ToArray();
	}

	[Fact]
	public void VisualPaginadoCompradoVestidoTweetadoEDesbloqueio()
	{
		string save = Path.GetTempFileName();
		File.WriteAllText(save, "moedas=100000\n");
		Tela.IniciarCom(save);
		AbrirVisual();
		Assert.Equal(PorPreco("PartesQualario/Coberturas"), Paginar());
		Desbloquear();
		Tela.Clicar(Tela.Texto("COMPRAR"));
		Assert.Equal(130000 - 20000, Moedas());
		Tela.Clicar(Tela.Texto("VESTIR"));
		Tela.Clicar(833, 187);
		Assert.Equal(PorPreco("PartesQualario/Roupas"), Paginar());
		Tela.Clicar(1092, 55);
		Tela.Esperar(120);
		Assert.Equal(new[] { "CHAPEU_TRICORNIO" }, NaCabeca());
		Application.Quit();

		Tela.IniciarCom(save);
		Assert.Equal(new[] { "CHAPEU_TRICORNIO" }, NaCabeca());
		AbrirVisual();
		Assert.Equal("Tricorne", Nome());
		Assert.True(Tela.Mostra(Tela.Texto("VESTINDO")));
		Tela.Clicar(833, 187);
		for (int i = 0; i < 5; i++) Tela.Clicar(">>");
		Assert.Equal("GameplayRJ", Nome());
		Tela.Clicar(Tela.Texto("TWEETAR"));
		Tela.Clicar(Tela.Texto("SIM"));
		Assert.Contains(Motor.Linhas, l => l.StartsWith("OpenURL https://twitter.com/intent/tweet?text="));
		Tela.Esperar(60);
		Assert.True(Tela.Mostra(Tela.Texto("VESTIR")));
		File.Delete(save);
	}

	[Fact]
	public void CompraSoComMoedasBastantesEDesbloqueada()
	{
		Tela.Iniciar("moedas=100000");
		AbrirVisual();
		Tela.Clicar(">>");
		Assert.True(Tela.Mostra("500"));
		Assert.False(Tela.Mostra(Tela.Texto("COMPRAR")));

		// Unlocked with a pad, and the vehicles bought down to 2,100 coins: the pad's Jump buys
		// what the shown Buy can pay for, and not the 2,500 look that comes after it.
		Tela.NovoProcesso(gamepad: true);
		PlayerPrefs.SetString("moedas", "2100");
		PlayerPrefs.SetString("pegouGratis", "1");
		Tela.Esperar(60);
		AbrirVisual();
		Desbloquear();
		Tela.Tecla("Back");
		Tela.Esperar(120);
		Tela.Clicar(Tela.Texto("TRANSPORTES"));
		Tela.Tecla("Jump");
		for (int i = 0; i < 3; i++) Tela.Tecla("Horizontal", 1);
		Tela.Tecla("Jump");
		Tela.Tecla("Back");
		Assert.Equal(2100, Moedas());
		AbrirVisual();
		for (int i = 0; i < 4; i++) Tela.Tecla("Horizontal", 1);
		Assert.Equal("M Cap", Nome());
		Tela.Tecla("Jump");
		Assert.Equal(2100, Moedas());
		Assert.Equal("CAPACETE", PlayerInfo.GetPlayerInfo().GetVisualAtivo(TipoDeParteQualario.COBERTURA));
		Tela.Tecla("Horizontal", -1);
		Tela.Tecla("Jump");
		Assert.Equal(100, Moedas());
	}

	[Fact]
	public void VisualGratisPorTweetSoUmaVez()
	{
		Tela.Iniciar();
		AbrirVisual();
		Desbloquear();
		for (int i = 0; i < 3; i++) Tela.Clicar(">>");
		Assert.Equal("GameplayRJ's cap", Nome());
		Tela.Clicar(Tela.Texto("TWEETAR"));
		Tela.Clicar(Tela.Texto("NAO"));
		Tela.Esperar(60);
		Assert.DoesNotContain(Motor.Linhas, l => l.StartsWith("OpenURL"));
		Tela.Clicar(Tela.Texto("TWEETAR"));
		Tela.Clicar(Tela.Texto("SIM"));
		Tela.Esperar(60);
		Assert.True(Botao(Tela.Texto("VESTIR")));
		for (int i = 0; i < 3; i++) Tela.Clicar(">>");
		Assert.Equal("La Fenix's Cap", Nome());
		Assert.False(Tela.Mostra(Tela.Texto("TWEETAR")));
		Assert.True(Tela.Mostra("4,000"));
	}

	/// <summary>
	/// With a pad, Jump on the tweet look opens its prompt, and a second Jump answers Yes.
	/// </summary>
	[Fact]
	public void ComGamepadOJumpTweetaOVisualGratis()
	{
		Tela.NovoProcesso(gamepad: true);
		Tela.Esperar(60);
		AbrirVisual();
		Desbloquear();
		for (int i = 0; i < 3; i++) Tela.Tecla("Horizontal", 1);
		Assert.Equal("GameplayRJ's cap", Nome());
		Tela.Tecla("Jump");
		Assert.True(Tela.Mostra(Tela.Texto("SIM")));
		Tela.Tecla("Jump");
		Tela.Esperar(60);
		Assert.Contains(Motor.Linhas, l => l.StartsWith("OpenURL https://twitter.com/intent/tweet?text="));
		Assert.True(Botao(Tela.Texto("VESTIR")));
	}

	/// <summary>
	/// Back does nothing while the camera flies in; a saved outfit that no longer exists opens the
	/// outfits on the cheapest one.
	/// </summary>
	[Fact]
	public void VoltarNaAberturaEUmaRoupaQueNaoExisteNaoQuebramOVisual()
	{
		Tela.Iniciar("roupa=NAOEXISTE");
		Vector3 inicio = GameObject.Find("Main Camera").transform.position;
		Tela.Clicar(Tela.Texto("VISUAL"));
		Tela.Tecla("Back");
		Tela.Esperar(120);
		Tela.Clicar(833, 187);
		Assert.Equal(PorPreco("PartesQualario/Roupas")[0], Nome());
		Tela.Tecla("Back");
		Tela.Esperar(120);
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
		Assert.Equal(inicio, GameObject.Find("Main Camera").transform.position);
	}
}

/*
 * Plays runs through the menu and checks the player's motion. The tests check that the run waits
 * on the hint until Jump, that each vehicle climbs or dives with Jump held, and that the flyers
 * return near the floor. They also cover the held jump against a tap, the camel's single air jump,
 * and the pause menu's audio switch and quit. Correr starts each run fresh, in English with hints
 * off, owning the given vehicle as its default; "" leaves the default runner.
 */
using UnityEngine;
using Xunit;

public class PartidaTestes
{
	static Transform Jogador()
	{
		return GameObject.Find("Qualario").transform;
	}

	static void Correr(string transporte)
	{
		// With dicas=0 the run starts without the hint, which the first test must dismiss with
		// Jump.
		Tela.Iniciar("idioma=ENGLISH", "dicas=0", "transportes=" + transporte, "transportePadrao=" + transporte);
		Tela.Clicar(Tela.Texto("JOGAR"));
		// The kibe and the esfiha hop at their start; everyone is back on the ground by then.
		Tela.Esperar(80);
	}

	[Fact]
	public void JogarComecaACorridaComADicaEOJogadorCorreParaADireita()
	{
		Tela.Iniciar();
		Tela.Clicar(Tela.Texto("JOGAR"));
		Assert.True(Dicas.TemDica());
		Assert.False(Tela.Mostra(Tela.Texto("CREDITOS")));
		float x = Jogador().position.x;
		Tela.Esperar(20);
		// While the hint shows, the player stays put.
		Assert.Equal(x, Jogador().position.x);

		Tela.Tecla("Jump");
		Assert.False(Dicas.TemDica());
		Tela.Esperar(50);
		Assert.True(Jogador().position.x > x + 5);
	}

	/// <summary>
	/// Each vehicle's input: holding Jump climbs (the cloud dives instead).
	/// </summary>
	[Theory]
	[InlineData("TAPETE_VOADOR", true)]
	[InlineData("NUVEM", false)]
	[InlineData("KIBE_TUNADO", true)]
	[InlineData("ESFIHA", true)]
	[InlineData("SKATE_VOADOR", true)]
	public void SegurarOBotaoSobeOuDesceConformeOVeiculo(string transporte, bool sobe)
	{
		// Each measurement restarts the game so both start from the same state: the climb over 20
		// frames with Jump held is compared with the one without it.
		Correr(transporte);
		float y = Jogador().position.y;
		Tela.Esperar(20);
		float semBotao = Jogador().position.y - y;

		Correr(transporte);
		Motor.Segurar("Jump");
		Tela.Esperar(20);
		Assert.Equal(sobe, Jogador().position.y - y > semBotao);
	}

	/// <summary>
	/// The flying vehicles come back near the floor: the carpet and the board once Jump is let go,
	/// the cloud while it is held.
	/// </summary>
	[Theory]
	[InlineData("TAPETE_VOADOR")]
	[InlineData("SKATE_VOADOR")]
	[InlineData("NUVEM")]
	public void OsVoadoresVoltamParaPertoDoChao(string transporte)
	{
		Correr(transporte);
		Motor.Segurar("Jump");
		Tela.Esperar(50);
		if (transporte != "NUVEM")
			Motor.Soltar("Jump");
		Tela.Esperar(300);
		// After 300 more frames the player must be below height 2.
		Assert.True(Jogador().position.y < 2);
	}

	[Fact]
	public void SegurarOPuloVaiMaisAltoQueUmToque()
	{
		Correr("");
		Tela.Tecla("Jump");
		float toque = 0;
		// The loop samples the peak height after each of 40 frames; a held jump must peak at least
		// 0.5 higher than a tap.
		for (int i = 0; i < 40; i++, Motor.Quadro())
			toque = Mathf.Max(toque, Jogador().position.y);

		Correr("");
		Motor.Segurar("Jump");
		float segurando = 0;
		for (int i = 0; i < 40; i++, Motor.Quadro())
			segurando = Mathf.Max(segurando, Jogador().position.y);
		Assert.True(segurando > toque + 0.5f);
	}

	[Fact]
	public void OCameloPulaDeNovoNoArUmaVezSo()
	{
		Correr("CAMELO");
		Tela.Tecla("Jump");
		Tela.Esperar(5);
		// Motor.Tecla and one Motor.Quadro are used so that the velocity is read in the frame of
		// the press. The air jump sets it to 8 (checked to one decimal), and a third press leaves
		// it below 8.
		Motor.Tecla("Jump");
		Motor.Quadro();
		Assert.Equal(8, Jogador().rigidbody.velocity.y, 1);
		Tela.Esperar(5);
		Motor.Tecla("Jump");
		Motor.Quadro();
		Assert.True(Jogador().rigidbody.velocity.y < 8);
	}

	[Fact]
	public void OMenuDePausaPausaTrocaOAudioEDesistirTerminaACorrida()
	{
		Correr("");
		Tela.Tecla("Menu");
		Assert.True(MenuInGame.Pausado());
		float x = Jogador().position.x;
		Tela.Esperar(10);
		Assert.Equal(x, Jogador().position.x);

		Assert.True(Tela.Mostra(Tela.Texto("RETOMAR")));
		// The audio switch is the button with no text. Turning it off saves "0" under "audio".
		Rect audio = System.Linq.Enumerable.First(Motor.Controles, c => c.Tipo == "Button" && c.Texto == "").Rect;
		Tela.Clicar(audio.x + 5, audio.y + 5);
		Assert.False(Opcoes.GetOpcoes().GetAudio());
		Assert.Equal("0", PlayerPrefs.GetString("audio"));

		Tela.Clicar(Tela.Texto("DESISTIR"));
		Tela.Clicar(Tela.Texto("NAO"));
		Assert.True(Tela.Mostra(Tela.Texto("RETOMAR")));
		Tela.Clicar(Tela.Texto("DESISTIR"));
		Tela.Clicar(Tela.Texto("SIM"));
		// The game over screen shows two frames after SIM, with the pause ended.
		Tela.Esperar(2);
		Assert.False(MenuInGame.Pausado());
		Assert.True(Tela.Mostra(Tela.Texto("FIM_DE_JOGO")));
	}
}

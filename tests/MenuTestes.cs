/*
 * Drives the main menu as a user does, through Tela and Motor. The tests check that each button
 * opens its screen and Back returns, that Back on the menu asks before quitting, and that a
 * gamepad steps through the buttons with Vertical and acts with Jump. They also check that the
 * options and language survive a restart from the same save file, and that the status and credits
 * screens show the save's numbers and open links.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTestes
{
	[Fact]
	public void CadaBotaoAbreSuaTelaEBackVoltaAoMenu()
	{
		Tela.Iniciar();
		// Each pair is the button's text key and the title key of the screen it opens; OPCOES
		// opens CONFIGURACOES.
		foreach (var (botao, titulo) in new[] { ("CREDITOS", "CREDITOS"), ("STATUS", "STATUS"), ("OPCOES", "CONFIGURACOES"), ("CONQUISTAS", "CONQUISTAS") }) {
			Tela.Clicar(Tela.Texto(botao));
			Assert.False(Tela.Mostra(Tela.Texto("JOGAR")));
			Assert.True(Tela.Mostra(Tela.Texto(titulo)));
			Tela.Tecla("Back");
			Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
		}

		// Back on the menu asks to quit: NAO keeps the menu, and SIM ends the game two frames
		// later.
		Tela.Tecla("Back");
		Tela.Clicar(Tela.Texto("NAO"));
		Assert.True(Tela.Mostra(Tela.Texto("JOGAR")));
		Tela.Tecla("Back");
		Tela.Clicar(Tela.Texto("SIM"));
		Tela.Esperar(2);
		Assert.True(Motor.Saiu);
	}

	static bool Focado(string texto)
	{
		// The focused control's ToString ends in " foco".
		return Tela.Controle(texto).ToString().EndsWith(" foco");
	}

	/// <summary>
	/// With a gamepad the menu's buttons are a list that Vertical steps through and Jump acts on;
	/// the pause opens on Resume whatever the in-game store left selected.
	/// </summary>
	[Fact]
	public void ComGamepadOMenuAndaPelosBotoesEAPausaAbreEmRetomar()
	{
		Tela.NovoProcesso(gamepad: true);
		Tela.Esperar(60);
		Assert.True(Focado(Tela.Texto("JOGAR")));
		// Six steps down from JOGAR reach OPCOES. After Back the focus stays there, so three more
		// steps reach VISUAL.
		for (int i = 0; i < 6; i++)
			Tela.Tecla("Vertical", -1);
		Assert.True(Focado(Tela.Texto("OPCOES")));
		Tela.Tecla("Jump");
		Tela.Esperar(1);
		Assert.True(Tela.Mostra(Tela.Texto("CONFIGURACOES")));
		Tela.Tecla("Back");
		for (int i = 0; i < 3; i++)
			Tela.Tecla("Vertical", -1);
		Assert.True(Focado(Tela.Texto("VISUAL")));
		Tela.Tecla("Jump");
		Tela.Esperar(120);
		Assert.True(Tela.Mostra(Tela.Texto("DESBLOQUEAR_RECURSO")));
		Tela.Tecla("Back");
		Tela.Esperar(120);

		while (!Focado(Tela.Texto("JOGAR")))
			Tela.Tecla("Vertical", 1);
		Tela.Tecla("Jump");
		// From here the gamepad opens the run, dismisses the hint, opens the store, moves its
		// selection and closes it, then opens the pause. The pause must focus the continue button,
		// not what the store had selected.
		Assert.True(Dicas.TemDica());
		Tela.Tecla("Jump");
		Tela.Tecla("Fire2");
		Tela.Tecla("Horizontal", 1);
		Tela.Tecla("Back");
		Tela.Tecla("JoystickButton7");
		Assert.Equal("btContinuarPartida", GUIGamepad.GetBotaoAtivo());
	}

	[Fact]
	public void AsOpcoesFicamNoSaveEOsTextosSeguemOIdioma()
	{
		string arquivo = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
		Tela.IniciarCom(arquivo);
		Tela.Clicar(Tela.Texto("OPCOES"));
		// One >> switches the language to Português.
		Tela.Clicar(">>");
		Assert.True(Tela.Mostra("Português"));
		// Each switch snaps when the mouse is let go, in the frame after the click: the last one too.
		foreach (Rect chave in Motor.Controles.Where(c => c.Tipo == "HorizontalSlider").Select(c => c.Rect).ToList())
			Tela.Clicar(chave.x + 1, chave.y + 5);
		Tela.Tecla("Back");

		// Restarting from the same file must bring back the language ("Jogar") and every switch at
		// its left end, "0".
		Tela.IniciarCom(arquivo);
		File.Delete(arquivo);
		Assert.True(Tela.Mostra("Jogar"));
		Tela.Clicar("Opções");
		Assert.True(Tela.Mostra("Português"));
		Assert.All(Motor.Controles.Where(c => c.Tipo == "HorizontalSlider"), c => Assert.Equal("0", c.Texto));
	}

	[Fact]
	public void OSwitchDeIdiomaVaiDoUltimoAoPrimeiro()
	{
		Tela.Iniciar();
		Tela.Clicar(Tela.Texto("OPCOES"));
		// From the starting language, >> gives Português and a second >> wraps round to English;
		// << then goes back to Português.
		Tela.Clicar(">>");
		Tela.Clicar(">>");
		Assert.True(Tela.Mostra("English"));
		Tela.Clicar("<<");
		Assert.True(Tela.Mostra("Português"));
	}

	[Fact]
	public void OStatusMostraOsNumerosDoSave()
	{
		Tela.Iniciar("maxMoedas=321", "maxDistancia=654", "distanciaTotal=98765", "pontosTotais=4242");
		Tela.Clicar(Tela.Texto("STATUS"));
		Assert.True(Tela.Mostra("321"));
		Assert.True(Tela.Mostra("654 m"));
		Assert.True(Tela.Mostra("98765 m"));
		Assert.True(Tela.Mostra("4242"));
	}

	[Fact]
	public void OsLinksDosCreditosAbremNoNavegador()
	{
		Tela.Iniciar();
		Tela.Clicar(Tela.Texto("CREDITOS"));
		Rect link = Motor.Controles.First(c => c.Tipo == "Button").Rect;
		Tela.Clicar(link.x + 5, link.y + 5);
		// The link's click is logged as an OpenURL line with an http address.
		Assert.Contains(Motor.Linhas, l => l.StartsWith("OpenURL http"));
	}
}

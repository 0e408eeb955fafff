// The example: does the engine's part (builds the scenes, runs frames from typed commands) and
// prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Programa
{
	public static void Main(string[] args)
	{
		// Without --dados, the prefs go to jogador.prefs.
		string dados = "jogador.prefs", plataforma = null, dispositivo = null;
		bool gamepad = false;
		// A flag that takes a value reads the next argument and skips past it; any other argument
		// is ignored.
		for (int i = 0; i < args.Length; i++) {
			switch (args[i]) {
				case "--dados": dados = args[++i]; break;
				case "--plataforma": plataforma = args[++i]; break;
				case "--dispositivo": dispositivo = args[++i]; break;
				case "--gamepad": gamepad = true; break;
			}
		}
		Motor.Saida = Console.Out;
		Cenas.Iniciar(dados, plataforma, dispositivo, gamepad, Environment.GetEnvironmentVariable("LANG"));
		// One frame runs before the first print, so the loading scene's first frame is what shows.
		Motor.Quadro();
		Imprimir();

		string linha;
		// The loop ends when the engine quits, input runs out, or Executar answers false for sair.
		while (!Motor.Saiu && (linha = Console.ReadLine()) != null) {
			string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 0)
				continue;
			if (!Executar(p))
				break;
			Imprimir();
		}
		// Quit is only called when the engine has not already ended.
		if (!Motor.Saiu)
			Application.Quit();
	}

	/// <summary>
	/// Invariant culture, so 1.5 parses the same under any locale.
	/// </summary>
	static float Numero(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// One command: its input goes to the next frame, which then runs.
	/// </summary>
	static bool Executar(string[] p)
	{
		switch (p[0]) {
			case "clicar": Motor.Clicar(Numero(p[1]), Numero(p[2])); Motor.Quadro(); break;
			case "tecla": Motor.Tecla(p[1], p.Length > 2 ? Numero(p[2]) : 1); Motor.Quadro(); break;
			case "segurar": Motor.Segurar(p[1], p.Length > 2 ? Numero(p[2]) : 1); Motor.Quadro(); break;
			case "soltar": Motor.Soltar(p[1]); Motor.Quadro(); break;
			case "arrastar": Motor.Arrastar(Numero(p[1]), Numero(p[2]), Numero(p[3])); Motor.Quadro(); break;
			// esperar runs frames with no input, one by default; esperar 2.7 runs 2.
			case "esperar": Motor.Quadros(p.Length > 1 ? (int)Numero(p[1]) : 1); break;
			case "sair": return false;
			// An unknown command prints its name with a question mark and runs no frame.
			default: Console.WriteLine("? " + p[0]); break;
		}
		return true;
	}

	/// <summary>
	/// Prints the controls, the enabled GUITexts of active objects, then each active object with a
	/// Rigidbody, Camera or SombraDoJogador at two decimals, the shadow also with its scale.
	/// </summary>
	public static void Imprimir()
	{
		foreach (Motor.Controle c in Motor.Controles)
			Console.WriteLine(c);
		foreach (GameObject go in Motor.Objetos().Where(o => o.activeInHierarchy)) {
			GUIText texto = (GUIText)go.GetComponent(typeof(GUIText));
			if (texto && texto.enabled)
				Console.WriteLine("GUIText \"" + texto.text + "\"");
		}
		Console.WriteLine("Mundo: " + string.Join(" | ", Motor.Objetos()
			.Where(o => o.activeInHierarchy && (o.GetComponent(typeof(Rigidbody)) || o.GetComponent(typeof(Camera)) || o.GetComponent(typeof(SombraDoJogador))))
			.Select(o => string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.00}, {2:0.00}, {3:0.00})", o.name, o.transform.position.x, o.transform.position.y, o.transform.position.z)
				+ (o.GetComponent(typeof(SombraDoJogador)) ? string.Format(CultureInfo.InvariantCulture, " escala ({0:0.00}, {1:0.00})", o.transform.localScale.x, o.transform.localScale.y) : ""))));
	}
}

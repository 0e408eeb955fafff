// Drives the game as a user does: starts the example's scenes, runs frames, clicks what the screen
// shows and presses keys.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Tela
{
	/// <summary>
	/// A new process: the game's statics as a new process has them, then the example's start.
	/// </summary>
	public static void NovoProcesso(string dados = null, string plataforma = null, string dispositivo = null, bool gamepad = false, string idioma = null)
	{
		foreach (Type tipo in typeof(MenuPrincipal).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)) {
			foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!campo.IsLiteral && !campo.IsInitOnly)
					campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
			if (tipo.TypeInitializer != null)
				tipo.TypeInitializer.Invoke(null, null);
		}
		Cenas.Iniciar(dados, plataforma, dispositivo, gamepad, idioma);
	}

	/// <summary>
	/// A new start, with a save written by hand ("key=value"), up to the main menu.
	/// </summary>
	public static void Iniciar(params string[] save)
	{
		IniciarCom(null, save);
	}

	public static void IniciarCom(string arquivo, params string[] save)
	{
		NovoProcesso(arquivo);
		foreach (string par in save) {
			string[] kv = par.Split('=');
			PlayerPrefs.SetString(kv[0], kv[1]);
		}
		Motor.Quadros(60);
	}

	public static Motor.Controle Controle(string texto)
	{
		Motor.Controle c = Motor.Controles.FirstOrDefault(x => x.Texto == texto);
		Assert.True(c != null, "not on screen: " + texto + "\n" + string.Join("\n", Motor.Controles));
		return c;
	}

	public static bool Mostra(string texto)
	{
		return Motor.Controles.Any(c => c.Texto == texto);
	}

	/// <summary>
	/// Clicks the centre of the control that shows this text, then lets the screen follow.
	/// </summary>
	public static void Clicar(string texto)
	{
		Rect r = Controle(texto).Rect;
		Motor.Clicar(r.x + r.width / 2, r.y + r.height / 2);
		Motor.Quadros(2);
	}

	public static void Clicar(float x, float y)
	{
		Motor.Clicar(x, y);
		Motor.Quadros(2);
	}

	public static void Tecla(string nome, float valor = 1)
	{
		Motor.Tecla(nome, valor);
		Motor.Quadros(2);
	}

	public static void Esperar(int quadros)
	{
		Motor.Quadros(quadros);
	}

	public static string Texto(string c)
	{
		return Textos.GetInstance().GetTexto((TextosEnum)System.Enum.Parse(typeof(TextosEnum), c));
	}
}

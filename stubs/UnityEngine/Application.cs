// Stand-in for the Unity engine: Application, RuntimePlatform, SystemInfo, Screen, Time, Debug, PlayerPrefs and WWW.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine {
	public enum RuntimePlatform {
		OSXPlayer, WindowsPlayer, IPhonePlayer, Android,
		WP8Player, MetroPlayerARM, BlackBerryPlayer
	}

	public static class Application {
		public static RuntimePlatform platform => Motor.Plataforma;
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Only writes a line to the host's log; unlike Unity, it opens no browser.
		/// </summary>
		public static void OpenURL(string url) => Motor.Escrever("OpenURL " + url);
		// At the end of the current frame (at once outside a frame).
		public static void LoadLevel(string nome) {
			Motor.Escrever("LoadLevel " + nome);
			if (Motor.TemCena(nome)) Motor.PedirCena(nome);
			else Motor.Escrever("Level '" + nome + "' couldn't be loaded: no scene registered with that name");
		}
		/// <summary>
		/// Sets a flag and saves the preferences; unlike Unity in a built player, the process keeps
		/// running.
		/// </summary>
		public static void Quit() {
			Motor.Saiu = true;
			PlayerPrefs.Save();
		}
	}

	public static class SystemInfo {
		public static string deviceModel => Motor.ModeloDispositivo;
	}

	public static class Screen {
		public static int width => Motor.Largura;
		public static int height => Motor.Altura;
	}

	// Every frame lasts 0.02 s of real time and 0.02 * timeScale of game time.
	public static class Time {
		public static float deltaTime => 0.02f * Motor.escala;
		public static float fixedDeltaTime => 0.02f;
		public static float time => (float) Motor.tempo;
		public static float timeScale { get => Motor.escala; set => Motor.escala = Math.Max(0, value); }
		public static float realtimeSinceStartup => (float) Motor.tempoReal;
		public static int frameCount => Motor.quadro;
	}

	public static class Debug {
		public static void Log(object mensagem) => Motor.Escrever(mensagem?.ToString() ?? "Null");
	}

	// Kept in memory; read from Motor.ArquivoPrefs on first use, written there by Save and Application.Quit:
	// one key=value line each, keys sorted (backslash, newline and carriage return escaped as \\, \n, \r;
	// spaces around key and value ignored on reading).
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, string> valores = new SortedDictionary<string, string>(StringComparer.Ordinal);
		static bool lido;
		static CultureInfo Inv => CultureInfo.InvariantCulture;
		static SortedDictionary<string, string> V {
			get {
				if (!lido) { lido = true; Ler(); }
				return valores;
			}
		}
		internal static void Reiniciar() { valores.Clear(); lido = false; }
		static void Ler() {
			string arquivo = Motor.ArquivoPrefs;
			if (arquivo == null || !File.Exists(arquivo)) return;
			foreach (string linha in File.ReadAllLines(arquivo)) {
				int i = linha.IndexOf('=');
				if (i > 0) valores[linha.Substring(0, i).Trim()] = Desescapar(linha.Substring(i + 1).Trim());
			}
		}
		static string Escapar(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Desescapar(string s) {
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Every value is stored as text, so GetInt and GetFloat parse numbers that SetString
		/// stored, and GetString returns values that SetInt stored; Unity keeps each key's type and
		/// returns the default on a mismatch.
		/// </summary>
		public static int GetInt(string chave, int padrao = 0) =>
			V.TryGetValue(chave, out var s) && int.TryParse(s, NumberStyles.Integer, Inv, out int v) ? v : padrao;
		public static float GetFloat(string chave, float padrao = 0) =>
			V.TryGetValue(chave, out var s) && float.TryParse(s, NumberStyles.Float, Inv, out float v) ? v : padrao;
		public static string GetString(string chave, string padrao = "") => V.TryGetValue(chave, out var s) ? s : padrao;
		public static void SetInt(string chave, int valor) => V[chave] = valor.ToString(Inv);
		public static void SetString(string chave, string valor) => V[chave] = valor ?? "";
		public static bool HasKey(string chave) => V.ContainsKey(chave);
		public static void Save() {
			if (Motor.ArquivoPrefs != null) File.WriteAllLines(Motor.ArquivoPrefs, V.Select(kv => kv.Key + "=" + Escapar(kv.Value)));
		}
	}

	public class WWW {
		public static string EscapeURL(string texto) => Uri.EscapeDataString(texto);
	}
}

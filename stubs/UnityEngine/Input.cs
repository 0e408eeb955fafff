// Stand-in for the Unity engine: Input (buttons, keys, axes, a click point and one dragged finger, all set by the host through Motor), KeyCode and Touch.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		internal class Estado { public bool desceu, segurado, subiu, soltar; public float valor; }
		static readonly Dictionary<string, Estado> botoes = new Dictionary<string, Estado>();
		internal static bool clique, soltou, tocando;
		internal static Vector2 ponto;
		internal static Touch toque;

		internal static Estado Botao(string nome) {
			if (!botoes.TryGetValue(nome, out var b)) botoes[nome] = b = new Estado();
			return b;
		}
		static Estado Ver(string nome) => botoes.TryGetValue(nome, out var b) ? b : null;
		internal static void Reiniciar() { botoes.Clear(); clique = soltou = tocando = false; ponto = Vector2.zero; }
		// After each frame: edges cleared; a click and a key pressed with Motor.Tecla go up in the next frame.
		internal static void FimDoQuadro() {
			soltou = clique;
			clique = tocando = false;
			foreach (var b in botoes.Values) {
				b.desceu = b.subiu = false;
				if (b.soltar) { b.soltar = b.segurado = false; b.subiu = true; b.valor = 0; }
			}
		}

		public static bool GetButtonDown(string nome) => Ver(nome)?.desceu ?? false;
		public static bool GetButton(string nome) => Ver(nome)?.segurado ?? false;
		public static bool GetButtonUp(string nome) => Ver(nome)?.subiu ?? false;
		public static float GetAxis(string nome) => Ver(nome)?.valor ?? 0;
		public static bool GetKeyDown(KeyCode k) => GetButtonDown(k.ToString());
		public static bool GetKey(KeyCode k) => GetButton(k.ToString());
		public static bool GetKeyUp(KeyCode k) => GetButtonUp(k.ToString());

		public static bool GetMouseButtonUp(int botao) => botao == 0 && soltou;

		public static int touchCount => tocando ? 1 : 0;
		public static Touch GetTouch(int indice) => toque;
		public static string[] GetJoystickNames() => Motor.Joysticks?.ToArray() ?? new string[0];
	}

	public enum KeyCode {
		Space, Menu, JoystickButton7
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}
}

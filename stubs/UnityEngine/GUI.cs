// Stand-in for the Unity engine: the immediate-mode GUI, recording each control of the OnGUI pass into Motor.Controles.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public static class GUI {
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;   // kept, not applied
		public static GUISkin skin { get; set; }                            // kept, not applied

		// Open groups and scroll views: offset of their contents and their clip rect, both absolute.
		static readonly List<(Vector2 desloc, Rect recorte)> pilha = new List<(Vector2, Rect)>();
		static bool cliqueTomado;
		static string proximoNome;
		internal static string foco;
		static readonly Rect semRecorte = new Rect(-1e9f, -1e9f, 2e9f, 2e9f);
		static GUISkin padrao;

		static GUI() { Reiniciar(); }
		internal static void Reiniciar() {
			matrix = Matrix4x4.identity; skin = padrao = new GUISkin { name = "builtin" }; foco = null;
			IniciarPasse();
		}
		internal static void IniciarPasse() { pilha.Clear(); cliqueTomado = false; proximoNome = null; }
		// Each script's OnGUI starts with no open group, the default skin and matrix.
		internal static void IniciarScript() {
			pilha.Clear(); matrix = Matrix4x4.identity; skin = padrao;
		}

		static Vector2 Desloc => pilha.Count == 0 ? Vector2.zero : pilha[pilha.Count - 1].desloc;
		static Rect Recorte => pilha.Count == 0 ? semRecorte : pilha[pilha.Count - 1].recorte;
		static Rect Absoluto(Rect r) => new Rect(r.x + Desloc.x, r.y + Desloc.y, r.width, r.height);
		static Rect Intersecao(Rect a, Rect b) {
			float x = Mathf.Max(a.x, b.x), y = Mathf.Max(a.y, b.y);
			return new Rect(x, y, Mathf.Max(0, Mathf.Min(a.xMax, b.xMax) - x), Mathf.Max(0, Mathf.Min(a.yMax, b.yMax) - y));
		}
		static string Nome(Texture t) => t ? t.name : "";

		// Records the control with its rect cut to the open groups; returns its whole absolute rect.
		static Rect Registrar(string tipo, Rect r, string texto, GUIStyle estilo, string estiloPadrao) {
			Rect abs = Absoluto(r);
			Motor.Controles.Add(new Motor.Controle { Tipo = tipo, Rect = Intersecao(abs, Recorte), Texto = texto ?? "", Estilo = estilo?.name ?? estiloPadrao, Nome = proximoNome });
			proximoNome = null;
			return abs;
		}
		// This frame's click (or, for a RepeatButton, touch), when it lies in the rect (and in the open groups) and no earlier control took it.
		static bool Clicado(Rect abs, bool toque = false) {
			if (cliqueTomado || !(Input.clique || toque && Input.tocando) || !abs.Contains(Input.ponto) || !Recorte.Contains(Input.ponto)) return false;
			cliqueTomado = true;
			return true;
		}

		public static bool Button(Rect r, string texto, GUIStyle estilo) => Clicado(Registrar("Button", r, texto, estilo, "button"));
		public static bool RepeatButton(Rect r, string texto, GUIStyle estilo) => Clicado(Registrar("RepeatButton", r, texto, estilo, "button"), true);

		public static void Label(Rect r, string texto, GUIStyle estilo) => Registrar("Label", r, texto, estilo, "label");
		public static void Label(Rect r, Texture imagem) => Registrar("Label", r, Nome(imagem), null, "label");
		public static void Label(Rect r, Texture imagem, GUIStyle estilo) => Registrar("Label", r, Nome(imagem), estilo, "label");
		public static void Box(Rect r, string texto) => Registrar("Box", r, texto, null, "box");
		public static void Box(Rect r, string texto, GUIStyle estilo) => Registrar("Box", r, texto, estilo, "box");

		public static float HorizontalSlider(Rect r, float valor, float esquerda, float direita, GUIStyle trilho, GUIStyle pegador) {
			valor = Mathf.Clamp(valor, Mathf.Min(esquerda, direita), Mathf.Max(esquerda, direita));
			Rect abs = Registrar("HorizontalSlider", r, valor.ToString(CultureInfo.InvariantCulture), trilho, "horizontalslider");
			if (!Clicado(abs)) return valor;
			return esquerda + (direita - esquerda) * (Input.ponto.x - abs.x) / abs.width;
		}

		public static void BeginGroup(Rect r) {
			Rect abs = Absoluto(r);
			pilha.Add((new Vector2(abs.x, abs.y), Intersecao(Recorte, abs)));
		}
		public static void EndGroup() { if (pilha.Count > 0) pilha.RemoveAt(pilha.Count - 1); }
		// Returns the scroll position clamped to the content's scrollable range.
		public static Vector2 BeginScrollView(Rect posicao, Vector2 rolagem, Rect conteudo) {
			rolagem.x = Mathf.Clamp(rolagem.x, 0, Mathf.Max(0, conteudo.width - posicao.width));
			rolagem.y = Mathf.Clamp(rolagem.y, 0, Mathf.Max(0, conteudo.height - posicao.height));
			Rect abs = Absoluto(posicao);
			pilha.Add((new Vector2(abs.x - rolagem.x + conteudo.x, abs.y - rolagem.y + conteudo.y), Intersecao(Recorte, abs)));
			return rolagem;
		}
		public static void EndScrollView() => EndGroup();

		public static void SetNextControlName(string nome) { proximoNome = nome; }
		public static void FocusControl(string nome) { foco = nome; }
	}

	public class GUIStyle {
		public string name = "";
		public static implicit operator GUIStyle(string nome) => new GUIStyle { name = nome };
		public static GUIStyle none => new GUIStyle { name = "none" };
		public override string ToString() => name;
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour { }
}

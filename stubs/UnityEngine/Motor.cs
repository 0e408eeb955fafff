// Stand-in for the Unity engine: Motor, the host side (scenes, frames, messages, coroutines, destroys, input and printed lines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Motor {
		// ---- Host settings (kept by Reiniciar) ----
		public static TextWriter Saida;
		public static string ArquivoPrefs;
		public static RuntimePlatform Plataforma = RuntimePlatform.WindowsPlayer;
		public static string ModeloDispositivo = "PC";
		public static List<string> Joysticks = new List<string>();
		public static int Largura = 1280, Altura = 720;
		public static string PastaRecursos = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static bool Saiu;

		public static List<string> Linhas { get; } = new List<string>();
		public static List<Controle> Controles { get; } = new List<Controle>();

		public class Controle {
			public string Tipo;
			public Rect Rect;
			public string Texto;
			public string Estilo;
			public string Nome;   // set by GUI.SetNextControlName
			public override string ToString() {
				string n(float f) => f.ToString(CultureInfo.InvariantCulture);
				string texto = (Texto ?? "").Replace("\r", "").Replace("\n", "\\n");
				return $"{Tipo} ({n(Rect.x)},{n(Rect.y)},{n(Rect.width)},{n(Rect.height)}) \"{texto}\"" + (string.IsNullOrEmpty(Estilo) ? "" : " " + Estilo) + (Nome != null && Nome == GUI.foco ? " foco" : "");
			}
		}

		// ---- Engine state ----
		internal static readonly List<GameObject> cena = new List<GameObject>();       // scene objects, creation order
		internal static readonly List<Component> todos = new List<Component>();        // their components, creation order
		static readonly List<Component> pendentes = new List<Component>();             // waiting for the scene build to end
		static int construindo;
		static readonly List<Coroutine> rotinas = new List<Coroutine>();
		static readonly List<(Object alvo, double quando)> destruir = new List<(Object, double)>();
		static readonly Dictionary<string, Action> cenas = new Dictionary<string, Action>();
		static string cenaPendente;
		internal static readonly List<Action> chamadasSociais = new List<Action>();
		static bool emQuadro;
		internal static int quadro;
		internal static double tempo, tempoReal;
		internal static float escala = 1;

		public static void Reiniciar() {
			cena.Clear(); todos.Clear(); pendentes.Clear(); rotinas.Clear(); destruir.Clear(); cenas.Clear();
			chamadasSociais.Clear(); Linhas.Clear(); Controles.Clear();
			construindo = 0; cenaPendente = null; emQuadro = false; Saiu = false;
			quadro = 0; tempo = tempoReal = 0; escala = 1;
			// The random generator restarts from a fixed seed of 0 on every reset, so runs repeat
			// exactly; Unity seeds it differently on each run.
			Random.gerador = new System.Random(0);
			Input.Reiniciar(); GUI.Reiniciar(); Resources.Reiniciar(); PlayerPrefs.Reiniciar(); Social.Reiniciar();
			AudioListener.volume = 1; AudioListener.pause = false; Application.targetFrameRate = -1;
		}

		public static void RegistrarCena(string nome, Action construtor) => cenas[nome] = construtor;
		public static void CarregarCena(string nome) {
			if (!cenas.ContainsKey(nome)) throw new ArgumentException("No scene registered as " + nome);
			PedirCena(nome);
		}
		internal static bool TemCena(string nome) => cenas.ContainsKey(nome);
		internal static void PedirCena(string nome) {
			if (emQuadro) cenaPendente = nome; else Carregar(nome);
		}
		static void Carregar(string nome) {
			foreach (var g in cena.Where(g => !g.destruido && g.transform.pai is null && !g.manter).ToList()) DestruirAgora(g);
			construindo++;
			try { cenas[nome](); } finally { construindo--; }
			if (construindo > 0) return;
			// As when the engine loads a scene: every Awake, then every OnEnable, in creation order.
			var lista = pendentes.ToList();
			pendentes.Clear();
			foreach (var c in lista) c.aguardando = false;
			foreach (var c in lista) if (!c.destruido && !c.acordado && c.gameObject.activeInHierarchy) Acordar(c);
			foreach (var c in lista) Atualizar(c);
		}

		public static void Quadro() {
			if (emQuadro) throw new InvalidOperationException("Motor.Quadro called inside a frame");
			emQuadro = true;
			try {
				quadro++;
				// Each frame advances game time by exactly 0.02 seconds times the scale and runs
				// FixedUpdate at most once; Unity measures real elapsed time and may run
				// FixedUpdate zero, one or several times in a frame.
				tempo += 0.02 * escala;
				tempoReal += 0.02;
				var sociais = chamadasSociais.ToList();
				chamadasSociais.Clear();
				foreach (var a in sociais) a();
				IniciarPendentes();
				if (escala > 0) {
					Mensagem("FixedUpdate");
					Physics.Passo();
				}
				Mensagem("Update");
				foreach (var c in rotinas.ToArray()) {
					if (c.fim || c.espera is WaitForEndOfFrame) continue;
					if (c.espera is Coroutine outra) { if (outra.fim) Passo(c); continue; }
					if (c.ultimoQuadro == quadro) continue;
					if (c.espera is WaitForSeconds && tempo + 1e-6 < c.ate) continue;
					Passo(c);
				}
				Mensagem("LateUpdate");
				Controles.Clear();
				GUI.IniciarPasse();
				foreach (var c in todos.ToArray()) if (Pronto(c)) { GUI.IniciarScript(); Chamar((MonoBehaviour) c, "OnGUI"); }
				foreach (var c in rotinas.ToArray()) if (!c.fim && c.espera is WaitForEndOfFrame) Passo(c);
				ProcessarDestruicoes();
				if (cenaPendente != null) {
					string nome = cenaPendente;
					cenaPendente = null;
					Carregar(nome);
				}
			} finally {
				emQuadro = false;
				Input.FimDoQuadro();
			}
		}
		public static void Quadros(int n) { for (int i = 0; i < n; i++) Quadro(); }

		// ---- Input for the next frame ----
		public static void Clicar(float x, float y) { Input.clique = true; Input.ponto = new Vector2(x, y); }
		// A finger at GUI point x,y moved by dy: one touch in phase Moved (screen y from the bottom).
		public static void Arrastar(float x, float y, float dy) {
			Input.tocando = true;
			Input.ponto = new Vector2(x, y);
			Input.toque = new Touch { position = new Vector2(x, Altura - y), deltaPosition = new Vector2(0, dy), phase = TouchPhase.Moved };
		}
		public static void Tecla(string nome, float valor = 1) {
			var b = Input.Botao(nome);
			b.desceu = b.segurado = b.soltar = true;
			b.valor = valor;
		}
		public static void Segurar(string nome, float valor = 1) {
			var b = Input.Botao(nome);
			b.desceu = b.segurado = true;
			b.soltar = false;
			b.valor = valor;
		}
		public static void Soltar(string nome) {
			var b = Input.Botao(nome);
			b.subiu = true;
			b.segurado = b.soltar = false;
			b.valor = 0;
		}

		public static IEnumerable<GameObject> Objetos() => cena.Where(g => !g.destruido).ToList();

		public static void Escrever(string linha) {
			Linhas.Add(linha);
			Saida?.WriteLine(linha);
		}

		// ---- Messages ----
		static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
		// The most-derived parameterless method of that name, public or not.
		internal static MethodInfo Metodo(Type tipo, string nome) {
			if (metodos.TryGetValue((tipo, nome), out var m)) return m;
			for (Type t = tipo; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return metodos[(tipo, nome)] = m;
		}
		/// <summary>
		/// An exception thrown by a script's method comes out unwrapped and escapes the frame, so
		/// the rest of that frame does not run; Unity logs the exception and goes on with the other
		/// scripts.
		/// </summary>
		internal static object Invocar(MethodInfo m, object alvo, object[] args) =>
			m.Invoke(alvo, BindingFlags.DoNotWrapExceptions, null, args, null);

		static void Chamar(MonoBehaviour mb, string nome) {
			var m = Metodo(mb.GetType(), nome);
			if (m == null) return;
			if (Invocar(m, mb, null) is IEnumerator e) IniciarRotina(mb, e);
		}
		static bool Pronto(Component c) =>
			c is MonoBehaviour mb && !mb.destruido && mb.iniciado && mb.habilitado && mb.go.activeInHierarchy;
		static void Mensagem(string nome) {
			foreach (var c in todos.ToArray()) if (Pronto(c)) Chamar((MonoBehaviour) c, nome);
		}
		static void IniciarPendentes() {
			for (int volta = 0; volta < 10; volta++) {
				bool houve = false;
				foreach (var c in todos.ToArray()) {
					if (!(c is MonoBehaviour mb) || mb.destruido || !mb.acordado || mb.iniciado || !mb.habilitado || !mb.go.activeInHierarchy) continue;
					mb.iniciado = houve = true;
					Chamar(mb, "Start");
				}
				if (!houve) break;
			}
		}

		internal static void EnviarMensagem(GameObject g, string nome, object valor, bool comValor) {
			foreach (var c in g.componentes.ToArray()) {
				if (!(c is MonoBehaviour mb) || mb.destruido) continue;
				MethodInfo m = null;
				for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					var candidatos = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == nome).ToList();
					m = candidatos.FirstOrDefault(x => comValor && x.GetParameters().Length == 1 && Aceita(x.GetParameters()[0].ParameterType, valor))
						?? candidatos.FirstOrDefault(x => x.GetParameters().Length == 0);
				}
				// A component without a matching method is skipped with no report; Unity's
				// SendMessage, with its default options, logs an error when no component on the
				// object receives the message.
				if (m == null) continue;
				object r = Invocar(m, mb, m.GetParameters().Length == 1 ? new[] { valor } : null);
				if (r is IEnumerator e) IniciarRotina(mb, e);
			}
		}
		static bool Aceita(Type t, object v) => v == null ? !t.IsValueType : t.IsInstanceOfType(v);

		// ---- Life cycle ----
		// A component just added to a scene object: Awake and OnEnable now, or when the scene is built.
		internal static void Novo(Component c) {
			if (construindo > 0) { c.aguardando = true; pendentes.Add(c); }
			else if (c.gameObject.activeInHierarchy) { Acordar(c); Atualizar(c); }
		}
		static void Acordar(Component c) {
			c.acordado = true;
			if (c is MonoBehaviour mb) Chamar(mb, "Awake");
		}
		// Sends OnEnable or OnDisable when the component's enabled-and-active state changed.
		internal static void Atualizar(Component c) {
			if (!(c is MonoBehaviour mb)) return;
			bool deve = mb.acordado && !mb.destruido && mb.habilitado && mb.go.activeInHierarchy;
			if (deve == mb.ligado) return;
			mb.ligado = deve;
			Chamar(mb, deve ? "OnEnable" : "OnDisable");
		}
		internal static List<GameObject> Arvore(GameObject g) {
			var lista = new List<GameObject> { g };
			foreach (var f in g.transform.filhos.ToArray()) lista.AddRange(Arvore(f.gameObject));
			return lista;
		}
		internal static void MudarAtivacao(GameObject g, Action mudanca) {
			var arvore = Arvore(g);
			var antes = arvore.Select(o => o.activeInHierarchy).ToArray();
			mudanca();
			for (int i = 0; i < arvore.Count; i++) {
				var o = arvore[i];
				bool agora = o.activeInHierarchy;
				if (agora == antes[i]) continue;
				foreach (var c in o.componentes.ToArray()) {
					if (agora && !c.acordado && !c.aguardando && !c.destruido && o.activeInHierarchy) Acordar(c);
					Atualizar(c);
					if (!agora && c is MonoBehaviour mb) PararRotinas(mb);
				}
			}
		}

		internal static void AgendarDestruicao(Object o, float atraso) {
			if (Object.Vivo(o)) destruir.Add((o, atraso > 0 ? tempo + atraso : double.MinValue));
		}
		static void ProcessarDestruicoes() {
			for (int i; (i = destruir.FindIndex(d => d.quando <= tempo + 1e-6)) >= 0;) {
				var alvo = destruir[i].alvo;
				destruir.RemoveAt(i);
				DestruirAgora(alvo);
			}
		}
		internal static void DestruirAgora(Object o) {
			if (!Object.Vivo(o)) return;
			if (o is GameObject g) {
				if (g.modelo) return;
				var arvore = Arvore(g);
				var comps = arvore.SelectMany(x => x.componentes).ToList();
				foreach (var c in comps) if (c is MonoBehaviour mb && mb.ligado) { mb.ligado = false; Chamar(mb, "OnDisable"); }
				foreach (var c in comps) {
					if (!(c is MonoBehaviour mb)) continue;
					PararRotinas(mb);
					if (mb.acordado && !mb.destruido) Chamar(mb, "OnDestroy");
				}
				foreach (var x in arvore) {
					foreach (var c in x.componentes) { c.destruido = true; todos.Remove(c); pendentes.Remove(c); }
					x.destruido = true;
					cena.Remove(x);
				}
				g.transform.pai?.filhos.Remove(g.transform);
				g.transform.pai = null;
			} else if (o is Component comp) {
				// A Transform, or any component of a prefab template, is left alone without any
				// message; Unity also refuses to destroy a Transform, but logs an error.
				if (comp is Transform || comp.gameObject.modelo) return;
				if (comp is MonoBehaviour mb) {
					if (mb.ligado) { mb.ligado = false; Chamar(mb, "OnDisable"); }
					PararRotinas(mb);
					if (mb.acordado) Chamar(mb, "OnDestroy");
				}
				comp.destruido = true;
				comp.gameObject.componentes.Remove(comp);
				todos.Remove(comp);
				pendentes.Remove(comp);
			} else {
				o.destruido = true;
			}
		}

		// ---- Coroutines ----
		internal static Coroutine IniciarRotina(MonoBehaviour dono, IEnumerator e) {
			var c = new Coroutine { dono = dono };
			// A coroutine started on a destroyed or inactive owner comes back already finished and
			// nothing is reported; Unity logs an error when a coroutine is started on an inactive
			// object.
			if (e == null || !Object.Vivo(dono) || !dono.gameObject.activeInHierarchy) { c.fim = true; return c; }
			c.pilha.Push(e);
			rotinas.Add(c);
			Passo(c);
			return c;
		}
		// Runs the coroutine up to its next yield.
		static void Passo(Coroutine c) {
			c.ultimoQuadro = quadro;
			while (!c.fim) {
				if (!Object.Vivo(c.dono) || !c.dono.gameObject.activeInHierarchy) { Terminar(c); return; }
				var topo = c.pilha.Peek();
				bool seguiu;
				// An exception inside a coroutine ends it and is rethrown out to the caller or the
				// frame; Unity logs it and stops only that coroutine.
				try { seguiu = topo.MoveNext(); } catch { Terminar(c); throw; }
				if (c.fim) return;
				if (!seguiu) {
					c.pilha.Pop();
					if (c.pilha.Count == 0) Terminar(c);
					continue;
				}
				object y = topo.Current;
				c.espera = y;
				if (y is IEnumerator sub) { c.pilha.Push(sub); continue; }
				if (y is Coroutine outra && outra.fim) continue;
				if (y is WaitForSeconds w) c.ate = tempo + w.segundos;
				return;
			}
		}
		static void Terminar(Coroutine c) { c.fim = true; rotinas.Remove(c); }
		internal static void PararRotinas(MonoBehaviour mb) {
			foreach (var c in rotinas.Where(r => ReferenceEquals(r.dono, mb)).ToList()) Terminar(c);
		}

		// ---- Types by name (UnityEngine short names, then every loaded assembly; the game is "Jogo") ----
		static readonly Dictionary<string, Type> tipos = new Dictionary<string, Type>();
		static bool jogoCarregado;
		internal static Type Tipo(string nome) {
			if (tipos.TryGetValue(nome, out var t)) return t;
			t = typeof(Object).Assembly.GetType("UnityEngine." + nome);
			if (t == null && !jogoCarregado) {
				jogoCarregado = true;
				try { Assembly.Load("Jogo"); } catch (Exception) { }
			}
			if (t == null)
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
					if ((t = a.GetType(nome)) != null) break;
			if (t != null) tipos[nome] = t;
			return t;
		}
	}
}

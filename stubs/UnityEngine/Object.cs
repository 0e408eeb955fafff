// Stand-in for the Unity engine: Object (lifetime, Destroy, Find, Instantiate) and GameObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destruido;
		string nome = "";
		public virtual string name { get => nome; set => nome = value; }

		internal static bool Vivo(Object o) => !(o is null) && !o.destruido;
		public static implicit operator bool(Object o) => Vivo(o);
		public static bool operator ==(Object a, Object b) {
			bool va = Vivo(a), vb = Vivo(b);
			if (!va || !vb) return va == vb;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o) || (o is null && destruido);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => Motor.AgendarDestruicao(obj, 0);
		public static void Destroy(Object obj, float segundos) => Motor.AgendarDestruicao(obj, segundos);

		public static void DontDestroyOnLoad(Object obj) {
			GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
			if (g is null) return;
			while (!(g.transform.pai is null)) g = g.transform.pai.gameObject;
			// A child object marks its root here instead; Unity applies this only to root objects
			// and warns when it is given a child.
			g.manter = true;
		}

		public static Object FindObjectOfType(Type tipo) => Encontrar(tipo).FirstOrDefault();
		static IEnumerable<Object> Encontrar(Type tipo) {
			if (tipo.IsAssignableFrom(typeof(GameObject)))
				return Motor.cena.Where(g => !g.destruido && g.activeInHierarchy);
			return Motor.todos.Where(c => !c.destruido && tipo.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}

		public static Object Instantiate(Object original, Vector3 posicao, Quaternion rotacao) => Copiar(original, posicao, rotacao);

		static Object Copiar(Object original, Vector3? pos, Quaternion? rot) {
			if (!Vivo(original)) throw new ArgumentException("Instantiate: the object to copy is null or destroyed");
			if (original is Component comp) {
				var mapaC = CopiarArvore(comp.gameObject, pos, rot);
				return mapaC[comp];
			}
			if (original is GameObject g) return CopiarArvore(g, pos, rot)[g];
			// Objects that are neither scene objects nor components get a shallow member copy, so
			// arrays, lists and other referenced objects stay shared with the original; Unity
			// makes the copy its own copy of their serialized data.
			var copia = (Object) original.MemberwiseClone();
			copia.name = original.name + "(Clone)";
			return copia;
		}

		// Copies the object with its children and components; references into the copied tree are
		// pointed at the copies, other references are shared; then Awake/OnEnable on the copy.
		static Dictionary<Object, Object> CopiarArvore(GameObject origem, Vector3? pos, Quaternion? rot) {
			var mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var pares = new List<(Component de, Component para)>();
			GameObject CopiarObj(GameObject o, Transform pai) {
				var g = new GameObject(o.name, false) { tag = o.tag, ativo = o.ativo };
				mapa[o] = g;
				mapa[o.transform] = g.transform;
				g.transform.pai = pai;
				pai?.filhos.Add(g.transform);
				g.transform.lp = o.transform.lp;
				g.transform.lr = o.transform.lr;
				g.transform.ls = o.transform.ls;
				foreach (var c in o.componentes) {
					if (c is Transform || c.destruido) continue;
					var n = g.Criar(c.GetType());
					mapa[c] = n;
					pares.Add((c, n));
				}
				foreach (var f in o.transform.filhos.ToArray()) CopiarObj(f.gameObject, g.transform);
				return g;
			}
			var raiz = CopiarObj(origem, null);
			raiz.name = origem.name + "(Clone)";
			raiz.transform.lp = pos ?? origem.transform.position;
			raiz.transform.lr = rot ?? origem.transform.rotation;
			foreach (var (de, para) in pares) CopiarCampos(de, para, mapa);
			foreach (var (_, para) in pares) Motor.Novo(para);
			return mapa;
		}

		static void CopiarCampos(Component de, Component para, Dictionary<Object, Object> mapa) {
			if (de is Behaviour b) ((Behaviour) para).habilitado = b.habilitado;
			for (Type t = de.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				// Every instance field is copied, private ones and [NonSerialized] fields of game
				// classes included; Unity copies only serialized fields, so the others keep their
				// initial values on a copy.
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsDefined(typeof(NonSerializedAttribute), false) && t.Assembly == typeof(Object).Assembly) continue;
					f.SetValue(para, Remapear(f.GetValue(de), mapa));
				}
			}
		}

		static object Remapear(object v, Dictionary<Object, Object> mapa) {
			if (v is Object o) return mapa.TryGetValue(o, out var n) ? n : o;
			if (v is Array a) {
				var c = (Array) a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < c.Length; i++) c.SetValue(Remapear(a.GetValue(i), mapa), i);
				return c;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
				var n = (IList) Activator.CreateInstance(v.GetType());
				foreach (var x in l) n.Add(Remapear(x, mapa));
				return n;
			}
			// Other reference values, such as instances of plain serializable classes, end up
			// shared between the original and the copy; Unity gives the copy its own instances.
			return v;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component>();
		internal readonly Transform t;
		internal bool ativo = true, modelo, manter;

		public GameObject(string name) : this(name, false) { }
		// modelo: a prefab template, kept out of the scene and never receiving messages.
		internal GameObject(string name, bool modelo) {
			this.name = name;
			this.modelo = modelo;
			if (!modelo) Motor.cena.Add(this);
			t = (Transform) Criar(typeof(Transform));
			t.acordado = true;
		}

		public string tag { get; set; } = "Untagged";
		public GameObject gameObject => this;
		public Transform transform => t;
		public bool activeInHierarchy => ativo && !modelo && !destruido && (t.pai is null || t.pai.gameObject.activeInHierarchy);
		public void SetActive(bool valor) {
			if (ativo != valor) Motor.MudarAtivacao(this, () => ativo = valor);
		}

		internal Component Criar(Type tipo) {
			var c = (Component) Activator.CreateInstance(tipo, true);
			c.go = this;
			componentes.Add(c);
			if (!modelo) Motor.todos.Add(c);
			return c;
		}

		public Component AddComponent(Type tipo) {
			if (tipo == null || !typeof(Component).IsAssignableFrom(tipo) || tipo.IsAbstract)
				throw new ArgumentException("AddComponent: " + tipo + " is not a component type");
			if (typeof(Transform).IsAssignableFrom(tipo)) return t;
			var c = Criar(tipo);
			if (!modelo) Motor.Novo(c);
			return c;
		}
		public Component AddComponent(string nomeDaClasse) {
			Type tipo = Motor.Tipo(nomeDaClasse);
			if (tipo == null) throw new ArgumentException("AddComponent: no class named " + nomeDaClasse);
			return AddComponent(tipo);
		}

		public Component GetComponent(Type tipo) {
			foreach (var c in componentes) if (!c.destruido && tipo.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string nome) {
			Type tipo = Motor.Tipo(nome);
			if (tipo != null) return GetComponent(tipo);
			return componentes.FirstOrDefault(c => !c.destruido && c.GetType().Name == nome);
		}
		public Component[] GetComponents(Type tipo) => componentes.Where(c => !c.destruido && tipo.IsInstanceOfType(c)).ToArray();

		public Animation animation => GetComponent(typeof(Animation)) as Animation;
		public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;
		public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
		public ParticleEmitter particleEmitter => GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;

		public void SendMessage(string metodo, object valor) => Motor.EnviarMensagem(this, metodo, valor, true);

		// Active scene objects only; "a/b" looks for child b under the root a.
		public static GameObject Find(string nome) {
			string[] partes = nome.Split(new[] { '/' }, 2);
			foreach (var g in Motor.cena.ToArray()) {
				if (g.destruido || !g.activeInHierarchy || g.name != partes[0]) continue;
				if (partes.Length == 1) return g;
				if (!(g.t.pai is null)) continue;
				var f = g.t.Find(partes[1]);
				if (f != null && f.gameObject.activeInHierarchy) return f.gameObject;
			}
			return null;
		}
	}
}

// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour, Transform and the coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Component : Object {
		internal GameObject go;
		// acordado: Awake ran; aguardando: Awake waits for the scene being built;
		// ligado: OnEnable was the last of OnEnable/OnDisable sent; iniciado: Start ran.
		internal bool acordado, aguardando, ligado, iniciado;

		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go?.name; set { if (!(go is null)) go.name = value; } }

		public AudioSource audio => go.audio;
		public Rigidbody rigidbody => go.rigidbody;

		public Component GetComponent(Type tipo) => go.GetComponent(tipo);
	}

	public class Behaviour : Component {
		internal bool habilitado = true;
		public bool enabled {
			get => habilitado;
			set { if (habilitado != value) { habilitado = value; Motor.Atualizar(this); } }
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine(IEnumerator rotina) => Motor.IniciarRotina(this, rotina);
		public Coroutine StartCoroutine_Auto(IEnumerator rotina) => Motor.IniciarRotina(this, rotina);
		public static void print(object mensagem) => Motor.Escrever(mensagem?.ToString() ?? "Null");
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour dono;
		internal readonly Stack<IEnumerator> pilha = new Stack<IEnumerator>();
		internal object espera;      // null (next frame), WaitForSeconds, WaitForEndOfFrame or Coroutine
		internal double ate;         // game time a WaitForSeconds waits for
		internal int ultimoQuadro = -1;
		internal bool fim;
	}

	public class Transform : Component, IEnumerable {
		internal Vector3 lp, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;
		internal Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();

		public Transform parent { get => pai; set => SetParent(value); }
		// Keeps the world position and rotation.
		public void SetParent(Transform novo) {
			if (ReferenceEquals(novo, pai)) return;
			for (var p = novo; !(p is null); p = p.pai)
				if (ReferenceEquals(p, this)) throw new ArgumentException("SetParent: a transform cannot be its own ancestor");
			Vector3 pos = position;
			Quaternion rot = rotation;
			Motor.MudarAtivacao(gameObject, () => {
				pai?.filhos.Remove(this);
				pai = novo;
				novo?.filhos.Add(this);
			});
			// Only position and rotation are restored. Unity also changes localScale so that the
			// world scale stays the same, but this stub leaves localScale as it was, so lossyScale
			// follows the new parent.
			position = pos;
			rotation = rot;
		}

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 lossyScale => pai is null ? ls : Vector3.Scale(pai.lossyScale, ls);
		public Vector3 position {
			get => pai is null ? lp : pai.TransformPoint(lp);
			set {
				if (pai is null) { lp = value; return; }
				Vector3 l = Quaternion.Inverse(pai.rotation) * (value - pai.position), s = pai.lossyScale;
				lp = new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
			}
		}
		public Quaternion rotation {
			get => pai is null ? lr : pai.rotation * lr;
			set => lr = pai is null ? value : Quaternion.Inverse(pai.rotation) * value;
		}
		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

		// A direct child by name; "a/b" goes down one level per name.
		public Transform Find(string nome) {
			Transform atual = this;
			foreach (string parte in nome.Split('/')) {
				atual = atual.filhos.FirstOrDefault(f => f.name == parte);
				if (atual is null) return null;
			}
			return atual;
		}
		public Transform FindChild(string nome) => Find(nome);
		public IEnumerator GetEnumerator() => filhos.ToList().GetEnumerator();
	}
}

// Stand-in for the Unity engine: physics reduced to rigidbodies falling onto a flat floor at y = 0 (no collisions between objects).
namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(Vector3 forca) {
			float dt = Time.fixedDeltaTime, m = mass > 0 ? mass : 1;
			velocity += forca * dt / m;
		}
	}

	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	public class CapsuleCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public int direction = 1;   // 0 x, 1 y, 2 z
		public override Bounds bounds {
			get {
				float d = radius * 2, h = Mathf.Max(height, d);
				var tamanho = direction == 0 ? new Vector3(h, d, d) : direction == 2 ? new Vector3(d, d, h) : new Vector3(d, h, d);
				return new Bounds(transform.position + center, tamanho);
			}
		}
	}

	public class SphereCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f;
		public override Bounds bounds => new Bounds(transform.position + center, Vector3.one * radius * 2);
	}

	public class Collision {
		public Collider collider { get; set; }
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// Hits only the floor y = 0, from above, within the distance.
		public static bool Raycast(Vector3 origem, Vector3 direcao, float distancia) {
			Vector3 d = direcao.normalized;
			return d.y < 0 && origem.y >= 0 && origem.y / -d.y <= distancia;
		}

		// One step: gravity and velocity move every active rigidbody; collider bottoms rest on y = 0.
		internal static void Passo() {
			float dt = Time.fixedDeltaTime * Time.timeScale;
			if (dt <= 0) return;
			foreach (var c in Motor.todos.ToArray()) {
				if (!(c is Rigidbody rb) || rb.destruido || !rb.gameObject.activeInHierarchy) continue;
				rb.velocity += gravity * dt;
				rb.transform.position += rb.velocity * dt;
				float? fundo = null;
				foreach (var comp in rb.gameObject.GetComponents(typeof(Collider))) {
					var col = (Collider) comp;
					if (col.enabled && !col.isTrigger && (fundo == null || col.bounds.min.y < fundo)) fundo = col.bounds.min.y;
				}
				if (fundo < 0) {
					rb.transform.position += new Vector3(0, -fundo.Value, 0);
					if (rb.velocity.y < 0) rb.velocity.y = 0;
				}
			}
		}
	}
}

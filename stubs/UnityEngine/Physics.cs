// Stand-in for the Unity engine: physics reduced to rigidbodies falling onto a flat floor at y = 0 (no collisions between objects).
namespace UnityEngine {
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic, freezeRotation;

		public void AddForce(Vector3 forca) => AddForce(forca, ForceMode.Force);
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		public void AddForce(Vector3 forca, ForceMode modo) {
			float dt = Time.fixedDeltaTime, m = mass > 0 ? mass : 1;
			switch (modo) {
				case ForceMode.Force: velocity += forca * dt / m; break;
				case ForceMode.Acceleration: velocity += forca * dt; break;
				case ForceMode.Impulse: velocity += forca / m; break;
				default: velocity += forca; break;
			}
		}
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void MovePosition(Vector3 p) => transform.position = p;
	}

	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public PhysicMaterial material, sharedMaterial;
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
		public Rigidbody attachedRigidbody => gameObject.rigidbody;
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

	public class BoxCollider : Collider {
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds => new Bounds(transform.position + center, size);
	}

	public class Collision {
		GameObject objeto;
		public Collider collider { get; set; }
		public GameObject gameObject { get => objeto ?? collider?.gameObject; set => objeto = value; }
		public Transform transform => gameObject?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
		public Vector3 relativeVelocity { get; set; }
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// Hits only the floor y = 0, from above, within the distance.
		public static bool Raycast(Vector3 origem, Vector3 direcao) => Raycast(origem, direcao, float.PositiveInfinity);
		public static bool Raycast(Vector3 origem, Vector3 direcao, float distancia, int camadas) => Raycast(origem, direcao, distancia);
		public static bool Raycast(Vector3 origem, Vector3 direcao, float distancia) {
			Vector3 d = direcao.normalized;
			return d.y < 0 && origem.y >= 0 && origem.y / -d.y <= distancia;
		}

		// One step: gravity and velocity move every active, non-kinematic rigidbody; collider bottoms rest on y = 0.
		internal static void Passo() {
			float dt = Time.fixedDeltaTime * Time.timeScale;
			if (dt <= 0) return;
			foreach (var c in Motor.todos.ToArray()) {
				if (!(c is Rigidbody rb) || rb.destruido || rb.isKinematic || !rb.gameObject.activeInHierarchy) continue;
				if (rb.useGravity) rb.velocity += gravity * dt;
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

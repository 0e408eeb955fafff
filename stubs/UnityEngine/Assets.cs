// Stand-in for the Unity engine: the asset types that Resources hands out (blank holders with a name).
namespace UnityEngine {
	public class TextAsset : Object {
		public string text { get; set; } = "";
		public override string ToString() => text;
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class AudioClip : Object {
		public float length;
	}

	public class Material : Object {
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material origem) { name = origem.name; color = origem.color; mainTexture = origem.mainTexture; }
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class PhysicMaterial : Object { }

	public class GUISkin : Object { }
}

// Stand-in for the Unity engine: the asset types that Resources hands out (blank holders with a name).
namespace UnityEngine {
	public class TextAsset : Object {
		public string text { get; set; } = "";
		public override string ToString() => text;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object { }

	public class GUISkin : Object { }
}

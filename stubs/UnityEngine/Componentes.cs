// Stand-in for the Unity engine: audio, animation, particle, renderer and camera components, holding state only.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		bool tocando;
		public bool isPlaying => tocando;
		public void Play() => tocando = true;
		public void Stop() => tocando = false;
		/// <summary>
		/// Empty in this stub, so no sound plays; Unity instead creates a temporary audio source at
		/// the point and plays the clip through it.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip som, Vector3 posicao, float volume) { }
	}

	public class AudioListener : Behaviour {
		public static float volume = 1;
		public static bool pause;
	}

	public class Animation : Behaviour {
		[NonSerialized] Dictionary<string, AnimationState> estados;
		// A state for any clip name, created on first use.
		public AnimationState this[string nome] {
			get {
				if (estados == null) estados = new Dictionary<string, AnimationState>();
				if (!estados.TryGetValue(nome, out var e)) estados[nome] = e = new AnimationState();
				return e;
			}
		}
		/// <summary>
		/// Always true here and plays nothing; Unity returns false when the clip cannot be played.
		/// </summary>
		public bool Play(string nome) => true;
		public void CrossFade(string nome) => Play(nome);
		public void Stop() { }
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
		public void Emit() { }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material sharedMaterial;
	}
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Camera : Behaviour { }
}

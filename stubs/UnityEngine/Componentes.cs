// Stand-in for the Unity engine: audio, animation, particle, renderer and camera components, holding state only.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1, pitch = 1, time;
		public bool loop, mute, playOnAwake = true;
		bool tocando;
		public bool isPlaying => tocando;
		public void Play() => tocando = true;
		public void Play(ulong atraso) => tocando = true;
		public void Stop() => tocando = false;
		public void Pause() => tocando = false;
		public void PlayOneShot(AudioClip som) { }
		public void PlayOneShot(AudioClip som, float volume) { }
		public static void PlayClipAtPoint(AudioClip som, Vector3 posicao) { }
		public static void PlayClipAtPoint(AudioClip som, Vector3 posicao, float volume) { }
	}

	public class AudioListener : Behaviour {
		public static float volume = 1;
		public static bool pause;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		public bool playAutomatically = true;
		[NonSerialized] Dictionary<string, AnimationState> estados;
		string tocando;
		public bool isPlaying => tocando != null;
		public bool IsPlaying(string nome) => tocando == nome;
		// A state for any clip name, created on first use.
		public AnimationState this[string nome] {
			get {
				if (estados == null) estados = new Dictionary<string, AnimationState>();
				if (!estados.TryGetValue(nome, out var e)) estados[nome] = e = new AnimationState { name = nome };
				return e;
			}
		}
		public bool Play() { tocando = clip ? clip.name : ""; return true; }
		public bool Play(string nome) { this[nome].enabled = true; tocando = nome; return true; }
		public void CrossFade(string nome) => Play(nome);
		public void CrossFade(string nome, float duracao) => Play(nome);
		public void Stop() => tocando = null;
		public void Stop(string nome) { if (tocando == nome) tocando = null; }
	}

	public class AnimationState {
		public string name;
		public float speed = 1, time, normalizedTime, weight = 1, length;
		public bool enabled;
		public int layer;
	}

	public class ParticleEmitter : Component {
		public bool enabled = true, emit = true;
		public float minEmission, maxEmission;
		public int particleCount;
		public void Emit() => particleCount++;
		public void Emit(int quantas) => particleCount += quantas;
		public void ClearParticles() => particleCount = 0;
	}

	public class ParticleSystem : Component {
		bool tocando;
		public bool isPlaying => tocando;
		public void Play() => tocando = true;
		public void Stop() => tocando = false;
		public void Emit(int quantas) { }
	}

	public class Renderer : Component {
		public bool enabled = true, castShadows = true, receiveShadows = true;
		public Material sharedMaterial;
		public Material material { get => sharedMaterial; set => sharedMaterial = value; }
		public Material[] sharedMaterials {
			get => sharedMaterial ? new[] { sharedMaterial } : new Material[0];
			set => sharedMaterial = value != null && value.Length > 0 ? value[0] : null;
		}
		public Material[] materials { get => sharedMaterials; set => sharedMaterials = value; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer {
		public float time = 5, startWidth = 1, endWidth = 1;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60, orthographicSize = 5, depth, nearClipPlane = 0.3f, farClipPlane = 1000;
		public bool orthographic;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0);
		// The first enabled camera on an active object tagged MainCamera, else the first such camera.
		public static Camera main {
			get {
				Camera primeira = null;
				foreach (var c in Motor.todos) {
					if (!(c is Camera cam) || cam.destruido || !cam.enabled || !cam.gameObject.activeInHierarchy) continue;
					if (cam.tag == "MainCamera") return cam;
					primeira ??= cam;
				}
				return primeira;
			}
		}
	}
}

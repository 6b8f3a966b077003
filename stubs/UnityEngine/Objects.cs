// Stand-in for the game engine's objects and components (not the engine): what src/ and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag;
		public Transform transform = new Transform();
		public Rect? collider; // the screen box that Physics.Raycast hits
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) {
			active = value;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Active.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component {
		internal GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public AudioSource audio => gameObject.components.OfType<AudioSource>().FirstOrDefault();

		public void StartCoroutine(IEnumerator routine) {
			Engine.Step(this, routine);
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class Camera : Component {
		public static Camera mainCamera => Engine.Active.Where(o => o.tag == "MainCamera").SelectMany(o => o.components).OfType<Camera>().FirstOrDefault();

		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray { origin = position };
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			// Unity restarts a clip that is already playing, but this stub only marks it as
			// playing.
			if (!isPlaying) Console.WriteLine("music on " + clip.name);
			isPlaying = true;
		}

		public void Stop() {
			if (isPlaying) Console.WriteLine("music off " + clip.name);
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) {
			Console.WriteLine("sound " + clip.name);
		}
	}

	public class AudioClip {
		public string name;
		public AudioClip(string name) { this.name = name; }
	}

	public class Texture {
		public string name;
		public Texture(string name) { this.name = name; }
	}

	public class GUIStyle {
		public string name;
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin {
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			// Unity casts a ray in 3D, but this stub hits whenever an active object's screen-space
			// collider box contains the point, and it leaves the hit empty.
			return Engine.Active.Any(o => o.collider is Rect box && box.Contains(ray.origin));
		}
	}

	public struct Ray {
		internal Vector3 origin;
	}

	public struct RaycastHit {
	}
}

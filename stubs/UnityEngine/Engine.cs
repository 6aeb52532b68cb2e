// Stand-in for the Unity engine's frame loop, scene loading and Resources, not the engine itself.
// Engine is the stand-in's own: the host (example/) runs the frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<GameObject> destroyed = new List<GameObject> ();
		internal static string sceneToLoad;
		static List<Coroutine> coroutines = new List<Coroutine> ();
		/// <summary>Game time in seconds.</summary>
		public static float time;

		class Coroutine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			var c = new Coroutine { owner = owner, routine = routine };
			if (Step (c)) coroutines.Add (c);
		}

		// Runs the routine to its next yield; false once it has ended.
		static bool Step (Coroutine c) {
			if (!c.routine.MoveNext ()) return false;
			c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
			return true;
		}

		/// <summary>
		/// Runs frames over seconds of game time, step each. In each frame Start runs once on each
		/// new behaviour of an active object, then Update on each, then the coroutines whose wait
		/// has passed resume, then Destroy and LoadScene take effect. What the host's own calls
		/// left for the end of the frame is applied first, as they came in the frame before.
		/// </summary>
		public static void RunFrames (float seconds, float step) {
			EndFrame ();
			for (int i = Math.Max (1, (int)Math.Round (seconds / step)); i > 0; i--) {
				time += step;
				var behaviours = objects.Where (go => go.activeSelf).SelectMany (go => go.components).OfType<MonoBehaviour> ().ToList ();
				foreach (var b in behaviours) {
					if (!b.started) {
						b.started = true;
						Call (b, "Start");
					}
				}
				foreach (var b in behaviours) Call (b, "Update");
				foreach (var c in coroutines.ToList ())
					if (time >= c.resumeAt && !Step (c)) coroutines.Remove (c);
				EndFrame ();
			}
		}

		// Start and Update are private in the scripts: found by name, as the engine does.
		static void Call (MonoBehaviour b, string method) {
			var m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null) m.CreateDelegate<Action> (b) ();
		}

		static void EndFrame () {
			foreach (var go in destroyed) Drop (go);
			destroyed.Clear ();
			if (sceneToLoad == null) return;
			var scene = sceneToLoad;
			sceneToLoad = null;
			objects.Clear ();
			coroutines.Clear ();
			SceneManagement.SceneManager.sceneLoader (scene);
		}

		static void Drop (GameObject go) {
			objects.Remove (go);
			go.transform.SetParent (null);
			coroutines.RemoveAll (c => c.owner.gameObject == go);
			foreach (var child in go.transform.children.ToList ()) Drop (child.gameObject);
		}
	}

	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		/// <summary>
		/// Stand-in only: the host puts an asset under a path. A GameObject leaves the scene, as a
		/// prefab is no part of one.
		/// </summary>
		public static void Add (string path, Object asset) {
			if (asset is GameObject go) Engine.objects.Remove (go);
			assets[path] = asset;
		}

		public static T Load<T> (string path) where T : Object {
			return assets.TryGetValue (path, out var asset) ? asset as T : null;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>Stand-in only: the host builds the objects of the scene of this name.</summary>
		public static Action<string> sceneLoader;

		/// <summary>
		/// At the end of the frame every object of the current scene is dropped and the scene's
		/// name goes to sceneLoader.
		/// </summary>
		public static void LoadScene (string sceneName) {
			Engine.sceneToLoad = sceneName;
		}
	}
}

// Stand-in for Unity's UnityEngine objects, not the engine itself: only the members that the scripts
// in src/ call and that the host (example/) needs to make objects. Own code, written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Copies a GameObject with its components. A copied component that refers to a component
		/// of the original refers to the copy's.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object {
			var asli = original as GameObject;
			var salinan = new GameObject (asli.name + "(Clone)");
			var peta = new Dictionary<Object, Object> { [asli] = salinan };
			salinan.components.Clear ();
			foreach (var c in asli.components) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = salinan;
				salinan.components.Add (k);
				peta[c] = k;
			}
			salinan.transform = (Transform)peta[asli.transform];
			salinan.transform.parent = null;
			salinan.transform.children = new List<Transform> ();
			foreach (var k in salinan.components)
				foreach (var f in k.GetType ().GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					if (f.GetValue (k) is Object o && peta.TryGetValue (o, out var ganti))
						f.SetValue (k, ganti);
			return salinan as T;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object obj) {
			Engine.destroyed.Add ((GameObject)obj);
		}

		public static T FindObjectOfType<T> () where T : Object {
			foreach (var go in Engine.objects)
				if (go.activeSelf)
					foreach (var c in go.components)
						if (c is T t) return t;
			return null;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		/// <summary>A new object joins the current scene.</summary>
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		/// <summary>A RectTransform takes the place of the Transform, as on a UI object.</summary>
		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return (T)(object)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type) {
			return components.Find (type.IsInstanceOfType);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent (type);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the frames resume it.</summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		public void SetParent (Transform p) {
			parent?.children.Remove (this);
			parent = p;
			p?.children.Add (this);
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
	}
}

// Stand-in for the smaller parts of Unity's UnityEngine and UnityEngine.UI, not the engine itself:
// only the members that the scripts in src/ call. Animator and AudioSource keep what came last, so
// the host can show what the screen would show.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public class Animator : Component {
		/// <summary>Stand-in only: the name of the last trigger set.</summary>
		public string trigger;

		public void SetTrigger (string name) {
			trigger = name;
		}
	}

	public class AudioSource : Component {
		/// <summary>Whether Play came after the last Stop.</summary>
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class TextMesh : Component {
		public string text;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.TryGetValue (key, out var value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	/// <summary>The engine's log, on standard error.</summary>
	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Random {
		static System.Random acak = new System.Random ();

		/// <summary>min &lt;= n &lt; max.</summary>
		public static int Range (int min, int max) {
			return acak.Next (min, max);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Button : Component {
	}

	public class InputField : Component {
		public OnChangeEvent onValueChange = new OnChangeEvent ();
		string isi = "";

		/// <summary>A new value goes to onValueChange's listeners.</summary>
		public string text {
			get { return isi; }
			set {
				if (value == isi) return;
				isi = value;
				onValueChange.Invoke (value);
			}
		}

		public class OnChangeEvent {
			List<Action<string>> listeners = new List<Action<string>> ();

			public void AddListener (Action<string> call) {
				listeners.Add (call);
			}

			internal void Invoke (string value) {
				foreach (var call in listeners) call (value);
			}
		}
	}
}

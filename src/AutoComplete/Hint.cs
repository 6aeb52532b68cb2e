/*
 * Spawns one hint row: loads the "Prehab" resource prefab, sets its label text and parents it
 * under the first AutoComplete found.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AutoComplete {
	public class Hint : MonoBehaviour {
		public Text textHint;

		public static void Show(string text) {
			var autoComplete = FindObjectOfType<AutoComplete>();
			var view = Instantiate(Resources.Load<GameObject>("Prehab"));
			view.GetComponent<Hint>().textHint.text = text;
			view.transform.SetParent(autoComplete.transform);
		}
	}
}

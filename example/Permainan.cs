// Plays the Unity engine's part for the scripts in src/, on the stand-in in stubs/UnityEngine: builds
// the scenes in code, as the editor's scene files would hold them, runs the frames, and turns typed
// lines into the player's typing and clicks.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps all its state in static fields, so one game runs per process. Mulai must run before Muat,
/// Jalankan or Layar, because it installs the scene builder that the end-of-frame step calls when a
/// scene load is pending.
/// </summary>
public static class Permainan {
	// Game time of one frame, in seconds.
	const float langkah = 0.1f;
	/// <summary>
	/// Name of the scene that BuatAdegan last built. It is set before that scene's objects exist,
	/// and Tekan and Layar read it.
	/// </summary>
	public static string adegan;

	/// <summary>
	/// Prints the menu screen once, then hands each line of standard input to Jalankan.
	/// </summary>
	static void Main () {
		Mulai ();
		System.Console.WriteLine (Layar ());
		string baris;
		// ReadLine gives null at the end of input, which ends the loop.
		while ((baris = System.Console.ReadLine ()) != null) {
			Jalankan (baris);
		}
	}

	/// <summary>
	/// The scene loader is set first, since Muat's frame calls it.
	/// </summary>
	public static void Mulai () {
		SceneManager.sceneLoader = BuatAdegan;
		var prehab = new GameObject ("Prehab");
		// The Hint's text points at a Text on the same object, so a copy made by Instantiate
		// points at the copy's own Text.
		prehab.AddComponent<AutoComplete.Hint> ().textHint = prehab.AddComponent<Text> ();
		// Resources.Add takes the prefab out of the scene's objects, so FindObjectOfType never
		// returns it and a scene load does not drop it.
		Resources.Add ("Prehab", prehab);
		Muat ("menu");
	}

	/// <summary>
	/// LoadScene only records the name. The frame run here first applies that load in EndFrame,
	/// which builds the scene, then runs one 0.1 s frame, so each new behaviour's Start has run
	/// before this returns.
	/// </summary>
	public static void Muat (string nama) {
		SceneManager.LoadScene (nama);
		Engine.RunFrames (langkah, langkah);
	}

	/// <summary>
	/// A line of text is typed and answered; a line that starts with / clicks a button. The screen
	/// is printed after each.
	/// </summary>
	public static void Jalankan (string baris) {
		// On the menu this is null, so a typed line that does not start with / only reprints the
		// screen.
		var p = Cari<pertanyaan> ();
		if (baris.StartsWith ("/")) {
			Tekan (baris);
			// One second at 0.1 s per step is 10 frames. That applies any scene load or Destroy
			// the click queued and lets short waits end.
			Engine.RunFrames (1, langkah);
		} else if (p != null) {
			Ketik (baris);
			// Printed with the whole line typed, before the answer is checked, so the hint fields
			// for the full text show.
			System.Console.WriteLine (Layar ());
			p.lihatJawaban ();
			// The result shows after 4 s, the input or the reveal button comes back 4 s later.
			Engine.RunFrames (9, langkah);
		}
		System.Console.WriteLine (Layar ());
	}

	/// <summary>Types the text into the answer field one character at a time, a frame each.</summary>
	public static void Ketik (string teks) {
		var input = Cari<InputField> ();
		// Prefixes start at length 1, so an empty text sets nothing and runs no frame. The setter
		// skips an unchanged value: Ketik("Th") on a field already holding "T" fires onValueChange
		// only for "Th".
		for (int i = 1; i <= teks.Length; i++) {
			input.text = teks.Substring (0, i);
			Engine.RunFrames (langkah, langkah);
		}
	}

	/// <summary>
	/// An unknown command does nothing. babak is 0 when no soal exists, so /lanjut from the menu
	/// loads nothing. In babak2, /lanjut loads "babak3"; in babak3 it loads nothing.
	/// </summary>
	static void Tekan (string tombol) {
		var s = Cari<soal> ();
		int babak = s != null ? s.idBabak : 0;
		switch (tombol) {
		// The ?. makes a command a no-op when its object is not in the scene, such as /musik
		// during a round, whose scenes have no soundmanager.
		case "/musik": Cari<soundmanager> ()?.btnMusic (); break;
		case "/main": if (adegan == "menu") SceneManager.LoadScene ("babak1"); break;
		case "/buka": s?.babakLanjut (); break;
		case "/lanjut": if (babak == 1 || babak == 2) SceneManager.LoadScene ("babak" + (babak + 1)); break;
		case "/menu": s?.restartMenu (); break;
		case "/simpan": s?.pnlSimpanSkorOpen (); break;
		case "/tutup": s?.pnlSimpanSkorClose (); break;
		case "/waktu": Cari<petunjukwaktu> ()?.PrintFloat (); break;
		}
	}

	/// <summary>
	/// Returns the first match on an active object, in the order the objects joined the scene, or
	/// null. Inactive objects are skipped.
	/// </summary>
	public static T Cari<T> () where T : Object {
		return Object.FindObjectOfType<T> ();
	}

	/// <summary>
	/// The components are added in order after the Transform that the GameObject constructor adds.
	/// A RectTransform takes that Transform's place.
	/// </summary>
	static GameObject Buat (string nama, params System.Type[] komponen) {
		var go = new GameObject (nama);
		foreach (var k in komponen) go.AddComponent (k);
		return go;
	}

	/// <summary>
	/// Called from EndFrame after the old scene's objects and coroutines are cleared.
	/// </summary>
	static void BuatAdegan (string nama) {
		adegan = nama;
		if (nama == "menu") {
			var m = Buat ("musik", typeof (Image), typeof (AudioSource), typeof (Button), typeof (soundmanager)).GetComponent<soundmanager> ();
			m.btnImgMusic = m.GetComponent<Button> ();
			m.onMusic = new Sprite { name = "onMusic" };
			m.offMusic = new Sprite { name = "offMusic" };
			return;
		}
		// "babak3" gives '3' - '0' = 3.
		int n = nama[nama.Length - 1] - '0';
		var p = Buat ("pertanyaan", typeof (AudioSource), typeof (pertanyaan)).GetComponent<pertanyaan> ();
		p.idPertanyaan = n;
		// This gives 5, 4 and 3 for rounds 1, 2 and 3.
		p.kesempatanBenar = 6 - n;
		p.kesempatanSalah = 3;
		// Each Text, TextMesh and GameObject field gets an object of its own name.
		foreach (var f in typeof (pertanyaan).GetFields ()) {
			if (f.FieldType == typeof (GameObject)) f.SetValue (p, Buat (f.Name));
			else if (f.FieldType.IsSubclassOf (typeof (Component))) f.SetValue (p, Buat (f.Name, f.FieldType).GetComponent (f.FieldType));
		}
		// Layar reads each panel's Animator to list triggers, so every panel needs one.
		foreach (var panel in Panel (p)) panel.AddComponent<Animator> ();
		// inputGameobject is a GameObject field, so the loop gave it no InputField.
		p.inputGameobject.AddComponent<InputField> ();
		p.jwb_benar_GO.AddComponent<AudioSource> ();
		p.jwb_salah_GO.AddComponent<AudioSource> ();

		var s = Buat ("soal", typeof (soal)).GetComponent<soal> ();
		s.idBabak = n;
		// These are the same GameObjects as pertanyaan's, so a trigger set through either script
		// shows on both.
		s.petunjukBabakLanjut = p.petunjukBabakLanjut;
		s.bukaJawab = p.bukaJawab;
		s.restartGameObject = Buat ("restart", typeof (Animator));
		s.pnlSimpanSkor = Buat ("pnlSimpanSkor");
		// The save panel starts hidden, and Layar reports it as closed.
		s.pnlSimpanSkor.SetActive (false);
		s.txtSkor = Buat ("txtSkorAkhir", typeof (Text)).GetComponent<Text> ();

		var w = Buat ("petunjukwaktu", typeof (petunjukwaktu)).GetComponent<petunjukwaktu> ();
		w.inputFolderGameobject = p.inputFolderGameobject;
		w.TimerGameobject = p.timer;

		// The RectTransform replaces the Transform. Its children are the hint rows that Layar
		// lists.
		var a = Buat ("AutoComplete", typeof (RectTransform), typeof (AutoComplete.AutoComplete)).GetComponent<AutoComplete.AutoComplete> ();
		a.idPertanyaanWords = n;
		// Every change of the answer text reaches showHint, one call per typed prefix.
		p.inputGameobject.GetComponent<InputField> ().onValueChange.AddListener (a.showHint);
	}

	/// <summary>
	/// Also sets the order of the animation line in Layar.
	/// </summary>
	static GameObject[] Panel (pertanyaan p) {
		return new[] { p.petunjukCekJawaban, p.petunjukHasilJawaban, p.inputFolderGameobject, p.petunjukBabakLanjut, p.timer, p.bukaJawab };
	}

	static string Bunyi (Component c) {
		return c.GetComponent<AudioSource> ().isPlaying ? "berbunyi" : "diam";
	}

	public static string Teks (pertanyaan p, string field) {
		return ((Text)typeof (pertanyaan).GetField (field).GetValue (p)).text;
	}

	/// <summary>
	/// True while the named cover object is active, which means the answer or score is hidden.
	/// </summary>
	static bool Tutup (pertanyaan p, string field) {
		return ((GameObject)typeof (pertanyaan).GetField (field).GetValue (p)).activeSelf;
	}

	/// <summary>The screen, read off the scene's objects.</summary>
	public static string Layar () {
		var l = new StringBuilder ("== " + adegan + " ==\n");
		var m = Cari<soundmanager> ();
		if (m != null) l.AppendLine ("musik: " + m.GetComponent<Image> ().sprite.name + ", " + Bunyi (m));
		var p = Cari<pertanyaan> ();
		// The menu screen ends after the music line.
		if (p == null) return l.ToString ();
		l.AppendLine (p.txtSoal.text.Trim ());
		// Answers are listed from 1 up to the first empty txtJawaban. A covered slot prints as "2.
		// __________  __".
		for (int i = 1; Teks (p, "txtJawaban" + i) != ""; i++) {
			l.AppendLine (i + ". " + (Tutup (p, "tutupJawaban" + i) ? "__________" : Teks (p, "txtJawaban" + i))
				+ "  " + (Tutup (p, "tutupSkor" + i) ? "__" : Teks (p, "txtNilai" + i)));
		}
		l.AppendLine ("skor: " + p.txtSkor.text + " | " + p.txtSkorBabak.text);
		l.AppendLine ("petunjuk: " + string.Join (" / ", new[] { p.textAutocomplete, p.textAutocompleteA, p.textAutocompleteB }.Select (t => t.text)));
		var a = Cari<AutoComplete.AutoComplete> ().transform;
		var baris = new List<string> ();
		// Each row is a child of the AutoComplete object and must carry a Hint.
		for (int i = 0; i < a.childCount; i++) baris.Add (a.GetChild (i).GetComponent<AutoComplete.Hint> ().textHint.text);
		l.AppendLine ("saran: " + string.Join (", ", baris));
		l.AppendLine ("cek: " + p.txtpetunjukCekJawaban.text);
		l.AppendLine ("hasil: " + p.txtpetunjukHasilJawaban.text.Replace ("\n", " "));
		var s = Cari<soal> ();
		// Only objects whose Animator has had a trigger set are listed, each with its last
		// trigger.
		var animasi = Panel (p).Append (s.restartGameObject).Where (go => go.GetComponent<Animator> ().trigger != null);
		l.AppendLine ("animasi: " + string.Join (", ", animasi.Select (go => go.name + "=" + go.GetComponent<Animator> ().trigger)));
		l.AppendLine ("musik babak: " + Bunyi (p));
		// The final score line appears only once that text is non-empty.
		if (s.txtSkor.text != "") l.AppendLine (s.txtSkor.text);
		l.AppendLine ("simpan skor: " + (s.pnlSimpanSkor.activeSelf ? "terbuka" : "tertutup"));
		return l.ToString ();
	}
}

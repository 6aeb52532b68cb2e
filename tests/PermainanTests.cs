// The jobs of the game, played through the scenes that the example builds. The stand-in's state is
// static, so every test is in this one class and they run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts from a fresh menu. The constructor zeroes both PlayerPrefs keys and calls
/// Mulai, whose scene load drops the previous test's objects and coroutines.
/// </summary>
public class PermainanTests {
	public PermainanTests () {
		PlayerPrefs.SetInt ("music", 0);
		PlayerPrefs.SetInt ("skorPrefs", 0);
		Permainan.Mulai ();
	}

	/// <summary>
	/// This is null until a trigger has been set on the object.
	/// </summary>
	static string Trigger (GameObject go) {
		return go.GetComponent<Animator> ().trigger;
	}

	static bool Bunyi (GameObject go) {
		return go.GetComponent<AudioSource> ().isPlaying;
	}

	// Loads the round until a question with this text is drawn.
	static pertanyaan Babak (int n, string soal = "") {
		// Loads up to 1000 times. With the default empty text, the first load matches, because
		// every string contains the empty string. PlayerPrefs set before this call are already in
		// place when the round's Start runs inside Muat's frame.
		for (int i = 0; i < 1000; i++) {
			Permainan.Muat ("babak" + n);
			var p = Permainan.Cari<pertanyaan> ();
			if (p.txtSoal.text.Contains (soal)) return p;
		}
		throw new Xunit.Sdk.XunitException ("never drawn: " + soal);
	}

	/// <summary>
	/// Lower-cased and cut at the first slash, so "A/B" gives "a". A text with no slash is kept
	/// whole.
	/// </summary>
	static string Jawaban (pertanyaan p, int i) {
		return Permainan.Teks (p, "txtJawaban" + i).ToLower ().Split ('/')[0];
	}

	/// <summary>
	/// jumlah is the number of filled answer slots, 6 - n. Music is 1 in odd rounds and 0 in even
	/// ones, and the round's music must play only for 0.
	/// </summary>
	[Theory]
	[InlineData (1, 5)]
	[InlineData (2, 4)]
	[InlineData (3, 3)]
	public void RoundStart_FillsItsOwnQuestionAnswersScoreAndMusic (int n, int jumlah) {
		PlayerPrefs.SetInt ("skorPrefs", 7);
		PlayerPrefs.SetInt ("music", n % 2);
		var p = Babak (n);
		var words = Permainan.Cari<AutoComplete.AutoComplete> ().words;
		Assert.NotEqual ("", p.txtSoal.text);
		for (int i = 1; i <= 7; i++) {
			if (i <= jumlah) {
				Assert.Contains (Jawaban (p, i), words);
				Assert.True (int.Parse (Permainan.Teks (p, "txtNilai" + i)) > 0);
			} else {
				Assert.Equal ("", Permainan.Teks (p, "txtJawaban" + i) + Permainan.Teks (p, "txtNilai" + i));
			}
		}
		// Round 1 shows 0 whatever skorPrefs holds, while later rounds start from the stored 7.
		Assert.Equal (n == 1 ? "0" : "7", p.txtSkor.text);
		Assert.Equal (n % 2 == 0, Bunyi (p.gameObject));
	}

	[Fact]
	public void Round1_Question37_HasFivePoints () {
		var p = Babak (1, "régime");
		Assert.Equal ("3", p.txtNilai5.text);
		// The five point values add up to 100.
		Assert.Equal (100, Enumerable.Range (1, 5).Sum (i => int.Parse (Permainan.Teks (p, "txtNilai" + i))));
	}

	[Fact]
	public void HintsWhileTyping_ShowUpToThreeMatchesWhateverTheCase () {
		var p = Babak (3);
		var input = p.inputGameobject.GetComponent<InputField> ();
		string Petunjuk () => p.textAutocomplete.text + "|" + p.textAutocompleteA.text + "|" + p.textAutocompleteB.text;
		// Hints are lower-case whatever case is typed: "T" gives two matches, "m" gives three and
		// "s" gives none.
		Permainan.Ketik ("T");
		Assert.Equal ("trivial pousuit|théo|", Petunjuk ());
		Permainan.Ketik ("Th");
		Assert.Equal ("théo||", Petunjuk ());
		// Setting the field straight back to "T" leaves the hints as they were for "Th".
		input.text = "T";
		Assert.Equal ("théo||", Petunjuk ());
		// The field is emptied first, because Ketik sets only prefixes of its own text.
		input.text = "";
		Permainan.Ketik ("m");
		Assert.Equal ("merci|monopoly|mathieu", Petunjuk ());
		input.text = "";
		Permainan.Ketik ("s");
		Assert.Equal ("||", Petunjuk ());
	}

	[Fact]
	public void HintRows_FollowTheTypedPrefixAndSetTheHeight () {
		var p = Babak (3);
		var a = Permainan.Cari<AutoComplete.AutoComplete> ();
		string[] Baris () => Enumerable.Range (0, a.transform.childCount)
			.Select (i => a.transform.GetChild (i).GetComponent<AutoComplete.Hint> ().textHint.text).ToArray ();
		Permainan.Ketik ("Un");
		// "Un" gives these five rows in this order, and the height becomes 150.
		Assert.Equal (new[] { "un moustique", "une araignée", "une mouche", "un stade", "une école" }, Baris ());
		Assert.Equal (150, a.GetComponent<RectTransform> ().sizeDelta.y);
		p.inputGameobject.GetComponent<InputField> ().text = "";
		// A frame is run before checking, as Destroy takes effect only at the end of a frame.
		Engine.RunFrames (0.1f, 0.1f);
		Assert.Empty (Baris ());
		Assert.Equal (0, a.GetComponent<RectTransform> ().sizeDelta.y);
	}

	[Fact]
	public void Answer_RightUncoversAndScores_WrongCostsAChance_LastChanceEndsTheGuessing () {
		var p = Babak (3);
		// nilai holds the points of answer 2, read before anything is uncovered.
		int nilai = int.Parse (p.txtNilai2.text);
		// The answer button clicked before anything is typed: a wrong answer.
		Permainan.Jalankan ("");
		Assert.Equal (2, p.kesempatanSalah);
		Assert.Equal ("0", p.txtSkor.text);
		// An upper-cased answer still matches, uncovers only its own slot and adds its points.
		Permainan.Jalankan (Jawaban (p, 2).ToUpper ());
		Assert.False (p.tutupJawaban2.activeSelf || p.tutupSkor2.activeSelf);
		Assert.True (p.tutupJawaban1.activeSelf);
		Assert.Equal (nilai.ToString (), p.txtSkor.text);
		Assert.Equal ("réponse Vrai", p.txtpetunjukHasilJawaban.text);
		Assert.True (Bunyi (p.jwb_benar_GO));
		Assert.Equal ("TrigerInputJawab", Trigger (p.inputFolderGameobject));
		Assert.Equal ("timer_in", Trigger (p.timer));

		// Each wrong answer takes one chance: 3, then 2 after the empty line, then 1 here.
		Permainan.Jalankan ("une licorne");
		Assert.Equal (1, p.kesempatanSalah);
		Assert.Contains ("1 hasard", p.txtpetunjukHasilJawaban.text);
		Assert.True (Bunyi (p.jwb_salah_GO));
		Assert.Equal (nilai.ToString (), p.txtSkor.text);
		Assert.Equal ("TrigerInputJawab", Trigger (p.inputFolderGameobject));

		// The third wrong answer ends the guessing. kesempatanSalah is back at 3, the input leaves
		// and the reveal button comes in.
		Permainan.Jalankan ("une licorne");
		Assert.Contains ("Chance que vous avez terminé", p.txtpetunjukHasilJawaban.text);
		Assert.Equal (3, p.kesempatanSalah);
		Assert.Equal ("TrigerkeluarJawab", Trigger (p.inputFolderGameobject));
		Assert.Equal ("TrigerBukaJawab_in", Trigger (p.bukaJawab));
	}

	[Fact]
	public void Answer_EveryOneFound_BringsTheRevealButton_ARepeatCountsOnce () {
		var p = Babak (3);
		Permainan.Jalankan (Jawaban (p, 1));
		// The second, identical answer adds no points.
		Permainan.Jalankan (Jawaban (p, 1));
		Permainan.Jalankan (Jawaban (p, 3));
		Assert.Equal ((int.Parse (p.txtNilai1.text) + int.Parse (p.txtNilai3.text)).ToString (), p.txtSkor.text);
		Assert.Null (Trigger (p.bukaJawab));
		// Round 3 has three answers, so finding the last one ends the guessing.
		Permainan.Jalankan (Jawaban (p, 2));
		Assert.Equal ("TrigerBukaJawab_in", Trigger (p.bukaJawab));
		Assert.Equal ("TrigerkeluarJawab", Trigger (p.inputFolderGameobject));
	}

	[Fact]
	public void Answer_OneAlternativeOfASlashedEntryMatches () {
		// The answer in slot 3 of this question is split by a slash. Typing one alternative
		// uncovers the slot and scores 26.
		var p = Babak (2, "mettre sur un mur");
		Permainan.Jalankan ("un autocollant");
		Assert.False (p.tutupJawaban3.activeSelf);
		Assert.Equal ("26", p.txtSkor.text);
	}

	[Fact]
	public void Score_GoesOnIntoTheNextRound () {
		// Music is off, so the round is silent. This test checks only the score.
		PlayerPrefs.SetInt ("music", 1);
		var p = Babak (1);
		int nilai = int.Parse (p.txtNilai1.text);
		Permainan.Jalankan (Jawaban (p, 1));
		// skorPrefs holds the running score, and round 2 starts from it after /buka and /lanjut.
		Assert.Equal (nilai, PlayerPrefs.GetInt ("skorPrefs"));
		Assert.Equal ("votre score : " + nilai, p.txtSkorBabak.text);
		Permainan.Jalankan ("/buka");
		Permainan.Jalankan ("/lanjut");
		Assert.Equal ("babak2", Permainan.adegan);
		Assert.Equal (nilai.ToString (), Permainan.Cari<pertanyaan> ().txtSkor.text);
	}

	[Fact]
	public void RoundEnd_NextRoundPanelInRound1_FinalScoreInRound3 () {
		var p = Babak (1);
		Permainan.Jalankan ("/buka");
		Assert.Equal ("TrigerInputBabak", Trigger (p.petunjukBabakLanjut));
		Assert.Equal ("TrigerBukaJawab_out", Trigger (p.bukaJawab));

		// Set before round 3 loads, so the final score reads 40.
		PlayerPrefs.SetInt ("skorPrefs", 40);
		p = Babak (3);
		Permainan.Jalankan ("/buka");
		var s = Permainan.Cari<soal> ();
		Assert.Equal ("YOUR FINAL SCORE = 40", s.txtSkor.text);
		Assert.Equal ("TrigerInputBabak", Trigger (s.restartGameObject));
		Assert.Null (Trigger (p.petunjukBabakLanjut));
	}

	[Fact]
	public void BackToMenu_LoadsTheMenuAndClearsTheScore () {
		PlayerPrefs.SetInt ("skorPrefs", 50);
		Babak (2);
		Permainan.Jalankan ("/menu");
		Assert.Equal ("menu", Permainan.adegan);
		// Going back to the menu resets the stored score to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("skorPrefs"));
	}

	[Fact]
	public void SaveScorePanel_OpensAndCloses () {
		Babak (1);
		var s = Permainan.Cari<soal> ();
		Permainan.Jalankan ("/simpan");
		Assert.True (s.pnlSimpanSkor.activeSelf);
		Permainan.Jalankan ("/tutup");
		Assert.False (s.pnlSimpanSkor.activeSelf);
	}

	[Fact]
	public void Music_FollowsEachClick_AndARoundStartedWithoutItStaysSilent () {
		var m = Permainan.Cari<soundmanager> ();
		string Keadaan () => m.GetComponent<Image> ().sprite.name + " " + Bunyi (m.gameObject) + " " + PlayerPrefs.GetInt ("music");
		// With music at 0 the menu shows onMusic and plays. Each click flips the sprite, the sound
		// and the stored 0 or 1.
		Assert.Equal ("onMusic True 0", Keadaan ());
		Permainan.Jalankan ("/musik");
		Assert.Equal ("offMusic False 1", Keadaan ());
		Permainan.Jalankan ("/musik");
		Assert.Equal ("onMusic True 0", Keadaan ());
		// The third click leaves music at 1. The round started by /main therefore stays silent,
		// and so do the right and wrong answer sounds.
		Permainan.Jalankan ("/musik");

		Permainan.Jalankan ("/main");
		var p = Permainan.Cari<pertanyaan> ();
		Assert.False (Bunyi (p.gameObject));
		Permainan.Jalankan (Jawaban (p, 1));
		Permainan.Jalankan ("une licorne");
		Assert.False (Bunyi (p.jwb_benar_GO) || Bunyi (p.jwb_salah_GO));
	}

	[Fact]
	public void TimerEvent_BringsTheInputAndTimerBack () {
		var p = Babak (1);
		// /waktu calls PrintFloat directly, and that brings the input and the timer back.
		Permainan.Jalankan ("/waktu");
		Assert.Equal ("TrigerInputJawab", Trigger (p.inputFolderGameobject));
		Assert.Equal ("timer_in", Trigger (p.timer));
	}
}

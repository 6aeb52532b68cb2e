/*
 * Runs one round of a survey-style guessing game. Start picks a random question for the round,
 * fills the answer and point slots, loads the carried-over score and hooks the input field to an
 * autocomplete routine. When the player submits, lihatJawaban starts two coroutines that run four
 * seconds apart: jedaLihatJawaban checks the typed text against the hidden answers, then uncovers
 * and scores a new match or spends a wrong-guess chance, and jedaMunculInput either reopens the
 * input or moves to the reveal prompt. The score lives in skor and is copied to the skorPrefs
 * preference every frame. Start reads that preference back in any round other than 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System;

public class pertanyaan : MonoBehaviour {
	/// <summary>
	/// Round number set in the inspector. Only 1, 2 and 3 are handled, and it picks the suggestion
	/// pool, the question range, how many answer slots are filled and whether the score starts at
	/// zero.
	/// </summary>
	public int idPertanyaan;
	/// <summary>
	/// Question number drawn in inisiasi: 31–40 for round 1, 21–30 for round 2 and 1–20 for round
	/// 3.
	/// </summary>
	private int idPertanyaanku;
	private int skor;
	/// <summary>
	/// Wrong guesses left in this round. Each miss lowers it by one, and the miss that reaches zero
	/// ends guessing and sets it back to 3.
	/// </summary>
	public int kesempatanSalah;
	/// <summary>
	/// Starts from the inspector value, and guessing stays open while it is above zero.
	/// </summary>
	public int kesempatanBenar;
	private string soal;
	/// <summary>
	/// Latest text of the answer input field. SubmitJawaban writes it on every change, and the
	/// answer check reads it.
	/// </summary>
	private string strjawaban = string.Empty;
	/// <summary>
	/// Answers of the current question, lowercase and with the most points first. An entry may hold
	/// alternatives separated by '/'.
	/// </summary>
	private string[] jawaban;
	/// <summary>
	/// Suggestion pool for the current round, filled in Start from the answers of the questions
	/// that round can draw.
	/// </summary>
	private string[] jawabanMungkin;
	/// <summary>
	/// Points per answer, in the same order and of the same length as jawaban.
	/// </summary>
	private int[] nilai;
	public Text txtSoal;
	public Text txtJawaban1;
	public Text txtJawaban2;
	public Text txtJawaban3;
	public Text txtJawaban4;
	public Text txtJawaban5;
	public Text txtJawaban6;
	public Text txtJawaban7;
	public Text txtNilai1;
	public Text txtNilai2;
	public Text txtNilai3;
	public Text txtNilai4;
	public Text txtNilai5;
	public Text txtNilai6;
	public Text txtNilai7;
	public Text txtSkor;
	public Text txtSkorBabak;
	public Text txtInput;
	public Text txtpetunjukCekJawaban;
	public Text txtpetunjukHasilJawaban;
	public GameObject petunjukCekJawaban;
	public GameObject petunjukHasilJawaban;
	public GameObject petunjukWaktuJawaban;
	public GameObject inputGameobject;
	public GameObject inputFolderGameobject;
	public GameObject petunjukBabakLanjut;
	public GameObject timer;

	/// <summary>
	/// Covers over the seven answer slots. An active cover means that answer is still hidden, and
	/// cover N belongs to jawaban index N-1.
	/// </summary>
	public GameObject tutupJawaban1;
	public GameObject tutupJawaban2;
	public GameObject tutupJawaban3;
	public GameObject tutupJawaban4;
	public GameObject tutupJawaban5;
	public GameObject tutupJawaban6;
	public GameObject tutupJawaban7;

	/// <summary>
	/// Covers over the matching point slots. Each is removed together with the answer cover of the
	/// same number.
	/// </summary>
	public GameObject tutupSkor1;
	public GameObject tutupSkor2;
	public GameObject tutupSkor3;
	public GameObject tutupSkor4;
	public GameObject tutupSkor5;
	public GameObject tutupSkor6;
	public GameObject tutupSkor7;

	private Animator animatorPetunjukCekJawaban;
	private Animator animatorPetunjukHasilJawaban;
	private Animator animatorInputFieldJawaban;
	private Animator animatorPetunjukBabakLanjut;
	private Animator animatorTimer;


	public GameObject bukaJawab;
	private Animator animatorPetunjukBukaJawab;



	/// <summary>
	/// Searchable copy of jawabanMungkin used by SubmitJawaban.
	/// </summary>
	private List<string> words;
	/// <summary>
	/// Shows up to three suggestions while typing: the first match goes here, and the second and
	/// third go to the A and B meshes.
	/// </summary>
	public TextMesh textAutocomplete;
	public TextMesh textAutocompleteA;
	public TextMesh textAutocompleteB;
	/// <summary>
	/// Text seen at the previous input change, used to tell typing from deleting.
	/// </summary>
	private string myText = string.Empty;
	/// <summary>
	/// Music setting read in Start: 0 plays sounds, and any other value stops them.
	/// </summary>
	private int statusMusic;
	public GameObject pertanyaanSound_GO;
	public GameObject jwb_benar_GO;
	public GameObject jwb_salah_GO;
	private AudioSource jwb_benar;
	private AudioSource jwb_salah;

	// Use this for initialization
	void Start () {
		// The branch for each round lists the answers of the questions inisiasi can draw for that
		// round, and these are all that autocomplete will offer.
		if(idPertanyaan == 3)
		{
			jawabanMungkin = new string[]{
			"bonjour","salut","merci",
				"la soupe","la choucroute","la raclette",
				"un moustique","une araignée","une mouche",
				"un stade","une école","une salle de concert",
				"une plante","un thermomètre","des bougies",
				"le surf","la plongée","la baignade",
				"un berceau","un doudou","un biberon",
				"la france","l'italie","la croatie",
				"le pain","le lait","les céréales",
				"le yoga","la sieste","la lecture",
				 "des roses","des tulipes","des pensées",
				"attendre le bus","sortir le chien","sortir la poubelle",
				"un médecin","un chercheur","un pompier",
				"le vélo","la marche","le tramway",
				"des lunettes de soleil","une casquette","un parasol",
				"une croix","un autel","des cierges",
				"son téléphone portable","une ampoule","sa brosse à dent",
				"monopoly","trivial pousuit","uno",
				"théo","mathieu","kévin",
				"on rougit","se gratter la tête","détourner son regard"
			};//autocomplete
		}else if(idPertanyaan == 2)
		{
			jawabanMungkin = new string[]{
				"une armoire","une table","un vase","siège",
				"puéricultrice","instituteur","pédiatre","clown",
				"un mouchoir","un stylo","un paquet de cigarettes","papier",
				"une perceuse","une pelle","une perforatrice","une houe",
				"bleu","rouge","orange","jaune",
				"des sushis","des tajines","la paella","creme brulee",
				"un poster","un tableau","un autocollant", "photo",
				"lancer de javelot","lancer de marteau","lancer de poids","lancer des flèches",
				"un écureuil","un oiseau","un singe","chauve-souris",
				"une bouteille de champagne","une plante","des fleurs","de la vaisselle"
			};//autocomplete
		}else if(idPertanyaan == 1)
		{
			jawabanMungkin = new string[]{
				"anniversaire","noël","st valentin","graduation","promotion",
				"une église","un mariage","un entretien d'embauche","graduation","rencontre",
				"avocat","footballeur","acteur","médecin","chanteur",
				"dentiste","ophtalmologue","gynécologue","pharmacien","allaiter",
				"un bar","un restaurant","un cinéma","hotel","parc",
				"un objet typique de la région","une carte postale","un t-shirt","chapeau","décorations",
				"des légumes","des fruits","de l'eau","de jus de boissons","pomme de terre",
				"les seins","les fesses","le ventre","dent","nez",
				"un tableau noir","des craies","des crayons de couleurs","table d'apprentissage","siège",
				"la politique","l'argent","l'héritage","infidélité","haine",
			};//autocomplete
		}
	

		//autocomplete
		
		words = new List<string>(jawabanMungkin);
		//inisiasi skor sesuai dengan pertanyaan pertama memulai tidak diambil dari pref tapi 0
		if (idPertanyaan == 1) {
			skor =0;
		} else {

			// GetInt returns 0 when the key has never been set.
			skor = PlayerPrefs.GetInt ("skorPrefs");
		}

		txtSkor.text = skor.ToString ();
		// Must run before the slots are filled, since it is what sets soal, jawaban and nilai.
		inisiasi ();
		txtSoal.text = soal;
		
		//sesuaikan soal pada babak permainan
		if (idPertanyaan == 1) {
			// Round 1 questions (31–40) have five answers, so five slots are filled here. Rounds 2
			// and 3 below fill four and three, and the other slots keep whatever the scene gives
			// them.
			txtJawaban1.text = (jawaban [0]).ToUpper ();
			txtJawaban2.text = (jawaban [1]).ToUpper ();
			txtJawaban3.text = (jawaban [2]).ToUpper ();
			txtJawaban4.text = (jawaban [3]).ToUpper ();
			txtJawaban5.text = (jawaban [4]).ToUpper ();

			txtNilai1.text = nilai [0].ToString ();
			txtNilai2.text = nilai [1].ToString ();
			txtNilai3.text = nilai [2].ToString ();
			txtNilai4.text = nilai [3].ToString ();
			txtNilai5.text = nilai [4].ToString ();
		} else if (idPertanyaan == 2) {
			txtJawaban1.text = (jawaban [0]).ToUpper ();
			txtJawaban2.text = (jawaban [1]).ToUpper ();
			txtJawaban3.text = (jawaban [2]).ToUpper ();
			txtJawaban4.text = (jawaban [3]).ToUpper ();

			txtNilai1.text = nilai [0].ToString ();
			txtNilai2.text = nilai [1].ToString ();
			txtNilai3.text = nilai [2].ToString ();
			txtNilai4.text = nilai [3].ToString ();

		} else if (idPertanyaan == 3) {
			txtJawaban1.text = (jawaban [0]).ToUpper ();
			txtJawaban2.text = (jawaban [1]).ToUpper ();
			txtJawaban3.text = (jawaban [2]).ToUpper ();

			txtNilai1.text = nilai [0].ToString ();
			txtNilai2.text = nilai [1].ToString ();
			txtNilai3.text = nilai [2].ToString ();
		}

		//buka animator untuk setiap gameobject
		animatorPetunjukCekJawaban = petunjukCekJawaban.GetComponent<Animator> ();
		animatorPetunjukHasilJawaban = petunjukHasilJawaban.GetComponent<Animator> ();
		animatorInputFieldJawaban = inputFolderGameobject.GetComponent<Animator> ();
		animatorPetunjukBabakLanjut = petunjukBabakLanjut.GetComponent<Animator> ();
		animatorPetunjukBukaJawab = bukaJawab.GetComponent<Animator> ();
		animatorTimer = timer.GetComponent<Animator> ();
		//function untuk memperhatikan setiap kali input berubah maka fungsi SubmitJawaban didalmnya akan berjalan
		InputField Iptext = inputGameobject.GetComponent<InputField> ();
		// This listener is the only writer of strjawaban, so the answer check uses whatever the
		// field held at its last change.
		Iptext.onValueChange.AddListener (SubmitJawaban);
		statusMusic = PlayerPrefs.GetInt("music");

		// A value of 0 means music on, the same meaning soundmanager gives the music key.
		if(statusMusic == 0)
		{
			this.gameObject.GetComponent<AudioSource>().Play();
		}
		else
		{
			this.gameObject.GetComponent<AudioSource>().Stop();
		}

		// The right and wrong answer sounds sit on separate objects and play only when statusMusic
		// is 0.
		jwb_benar = jwb_benar_GO.GetComponent<AudioSource>();
		jwb_salah = jwb_salah_GO.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Writing skor to skorPrefs each frame keeps the saved score equal to skor while this
		// component runs. Reading it straight back leaves skor unchanged.
		txtSkorBabak.text = "votre score : " + skor.ToString ().ToUpper ();
		PlayerPrefs.SetInt("skorPrefs",skor);
		skor = PlayerPrefs.GetInt("skorPrefs");

		Debug.Log("skorplaypref" + PlayerPrefs.GetInt("skorPrefs"));
	}

	//ambil soal secara random dan sesuaikan dengan babak didalam nya
	public void inisiasi()
	{
		// Integer Random.Range excludes its upper bound, so case 1 yields 31 to 40, case 2 yields
		// 21 to 30 and case 3 yields 1 to 20.
		switch (idPertanyaan) {
		case 1:
			idPertanyaanku = UnityEngine.Random.Range (31, 41);
			break;
		case 2:
			idPertanyaanku = UnityEngine.Random.Range (21, 31);
			break;
		case 3:
			idPertanyaanku = UnityEngine.Random.Range (1, 21);
			break;
		}

		// Each question sets soal, jawaban and nilai together, and nilai[i] is the point value of
		// jawaban[i]. For example, question 1 pays 44 for bonjour, 41 for salut and 13 for merci.
		switch (idPertanyaanku) {
		case 1:
			soal = "Quel mot emploie-t-on tous les jours ?";
			jawaban = new string[]{"bonjour","salut","merci"};
			nilai = new int[]{44,41,13};
			break;
		case 2:
			soal = " Quel plat consomme-t-on généralement en hiver ?";
			jawaban = new string[]{"la soupe","la choucroute","la raclette"};
			nilai = new int[]{59,19,20};
			break;
		case 3:
			soal = " Citez un insecte particulièrement dérangeant pour l'homme (et la femme)";
			jawaban = new string[]{"un moustique","une araignée","une mouche"};
			nilai = new int[]{73,17,8};
			break;
		case 4:
			soal = " Citez un lieu où on peut trouver un rassemblement de personnes.";
			jawaban = new string[]{"un stade","une école","une salle de concert"};
			nilai = new int[]{46,32,22};
			break;
		case 5:
			soal = " Quel objet trouve-t-on généralement au bord d'une fenêtre ? ";
			jawaban = new string[]{"une plante","un thermomètre","des bougies"};
			nilai = new int[]{68,16,13};
			break;
		case 6:
			soal = " Quelle activité peut-on pratiquer à la mer ?";
			jawaban = new string[]{"le surf","la plongée","la baignade"};
			nilai = new int[]{57,26,15};
			break;
		case 7:
			soal = " Quel objet peut-on trouver dans une chambre de bébé ?";
			jawaban = new string[]{"un berceau","un doudou","un biberon"};
			nilai = new int[]{50,25,23};
			break;
		case 8:
			soal = " Citez un pays réputé pour être touristique.";
			jawaban = new string[]{"la france","l'italie","la croatie"};
			nilai = new int[]{65,17,15};
			break;
		case 9:
			soal = " Quel aliment consomme-t-on généralement le matin ?";
			jawaban = new string[]{"le pain","le lait","les céréales"};
			nilai = new int[]{68,16,13};
			break;
		case 10:
			soal = " Citez une activité que l'on peut pratiquer pour se détendre.";
			jawaban = new string[]{"le yoga","la sieste","la lecture"};
			nilai = new int[]{70,18,9};
			break;
		case 11:
			soal = " Quelle fleur peut-on trouver dans un jardin privé ?";
			jawaban = new string[]{"des roses","des tulipes","des pensées"};
			nilai = new int[]{46,32,22};
			break;
		case 12:
			soal = " Que n'aime-t-on pas faire lorsqu'il pleut ?";
			jawaban = new string[]{"attendre le bus","sortir le chien","sortir la poubelle"};
			nilai = new int[]{42,31,25};
			break;
		case 13:
			soal = " Citez un métier qui n'a généralement pas d'horaires fixes.";
			jawaban = new string[]{"un médecin","un chercheur","un pompier"};
			nilai = new int[]{42,41,15};
			break;
		case 14:
			soal = " Quel moyen de déplacement non polluant peut-on utiliser en ville ?";
			jawaban = new string[]{"le vélo","la marche","le tramway"};
			nilai = new int[]{44,41,13};
			break;
		case 15:
			soal = " Citez un objet qui peut être utile en été.";
			jawaban = new string[]{"des lunettes de soleil","une casquette","un parasol"};
			nilai = new int[]{50,25,23};
			break;
		case 16:
			soal = " Que trouve-t-on généralement dans une église ?";
			jawaban = new string[]{"une croix","un autel","des cierges"};
			nilai = new int[]{57,26,15};
			break;
		case 17:
			soal = "Citez un objet que l'on remplace régulièrement.";
			jawaban = new string[]{"son téléphone portable","une ampoule","sa brosse à dent"};
			nilai = new int[]{59,19,20};
			break;
		case 18:
			soal = "Citez un jeu de société pour la famille.";
			jawaban = new string[]{"monopoly","trivial pousuit","uno"};
			nilai = new int[]{73,17,8};
			break;
		case 19:
			soal = " Citez un prénom masculin à la mode.";
			jawaban = new string[]{"théo","mathieu","kévin"};
			nilai = new int[]{78,11,9};
			break;
		case 20:
			soal = " Citez un tic qui montre que l'on est gêné.";
			jawaban = new string[]{"on rougit","se gratter la tête","détourner son regard"};
			nilai = new int[]{73,17,8};
			break;
		// Questions 21 to 30 carry four answers each, matching the four slots round 2 fills.
		case 21:
			soal = " Quel objet peut-on acheter chez un antiquaire ?";
			jawaban = new string[]{"une armoire","une table","un vase","siège"};
			nilai = new int[]{59,19,12,8};
			break;
		case 22:
			soal =" Citez un métier ayant un rapport avec les enfants.";
			jawaban = new string[]{"puéricultrice","instituteur","pédiatre","clown"};
			nilai = new int[]{57,26,10,5};
			break;
		case 23:
			soal = " Que peut-on trouver dans la poche avant d'une chemise ?";
			jawaban = new string[]{"un mouchoir","un stylo","un paquet de cigarettes","papier"};
			nilai = new int[]{50,25,12,11};
			break;
		case 24:
			soal = " Quel instrument peut servir à faire un trou ?";
			jawaban = new string[]{"une perceuse","une pelle","une perforatrice","une houe"};
			nilai = new int[]{44,41,9,4};
			break;
		case 25:
			soal = " Citez une couleur de l'arc-en-ciel.";
			jawaban = new string[]{"bleu","rouge","orange","jaune"};
			nilai = new int[]{42,41,11,4};
			break;
		case 26:
			soal = " Citez un plat de cuisine que l'on qualifierait d'exotique.";
			jawaban = new string[]{"des sushis","des tajines","la paella","creme brulee"};
			nilai = new int[]{42,31,15,10};
			break;
		case 27:
			soal = " Que peut-on mettre sur un mur ?";
			// Both 'un autocollant' and 'un sticker' count for slot 3, but the round 2 suggestion
			// pool only offers 'un autocollant'.
			jawaban = new string[]{"un poster","un tableau","un autocollant/un sticker", "photo"};
			nilai = new int[]{32,30,26,10};
			break;
		case 28:
			soal = " Citez un sport où on lance un objet.";
			jawaban = new string[]{"lancer de javelot","lancer de marteau","lancer de poids","lancer des flèches"};
			nilai = new int[]{70,18,5,4};
			break;
		case 29:
			soal = " Quel animal peut-on trouver dans les arbres (en France ou ailleurs)?";
			jawaban = new string[]{"un écureuil","un oiseau","un singe","chauve-souris"};
			nilai = new int[]{68,16,9,4};
			break;
		case 30:
			soal = " Que peut-on offrir lorsqu'on est invité à une pendaison de crémaillère ?";
			jawaban = new string[]{"une bouteille de champagne","une plante","des fleurs","de la vaisselle"};
			nilai = new int[]{65,17,9,6};
			break;
		// Questions 31 to 40 carry five answers each, matching the five slots round 1 fills.
		case 31:
			soal = " A quelle occasion offre-t-on généralement un cadeau ?";
			jawaban = new string[]{"anniversaire","noël","st valentin","graduation","promotion"};
			nilai = new int[]{68,13,12,5,2};
			break;
		case 32:
			soal = " Citez un endroit qui requiert de porter une cravate.";
			jawaban = new string[]{"une église","un mariage","un entretien d'embauche","graduation","rencontre"};
			nilai = new int[]{63,22,10,3,2};
			break;
		case 33:
			soal = " Citez un métier qui rapporte beaucoup d'argent.";
			jawaban = new string[]{"avocat","footballeur","acteur","médecin","chanteur"};
			nilai = new int[]{55,24,13,6,2};
			break;
		case 34:
			soal = " Excepté le généraliste, quel personnel médical voit-on généralement au moins une fois par an ?";
			jawaban = new string[]{"dentiste","ophtalmologue","gynécologue","pharmacien","allaiter"};
			nilai = new int[]{39,33,21,5,2};
			break;
		case 35:
			soal = " Quel endroit peut servir de lieu pour un premier RDV amoureux ?";
			// The check splits this entry on '/', so either 'un bar' or 'un café' opens slot 1.
			jawaban = new string[]{"un bar/un café","un restaurant","un cinéma","hotel","parc"};
			nilai = new int[]{34,29,28,6,3};
			break;
		case 36:
			soal = " Quel objet peut-on emporter de ses vacances en guise de souvenir ?";
			jawaban = new string[]{"un objet typique de la région","une carte postale","un t-shirt","chapeau","décorations"};
			nilai = new int[]{66,12,10,9,2};
			break;
		case 37:
			soal = " Quel aliment est conseillé lorsqu'on fait un régime ?";
			jawaban = new string[]{"des légumes","des fruits","de l'eau","de jus de boissons","pomme de terre"};
			nilai = new int[]{65,17,9,6,3};
			break;
		case 38:
			soal = " Quelle partie du corps peut être un sujet de complexe chez une femme ?";
			jawaban = new string[]{"les seins","les fesses","le ventre","dent","nez"};
			nilai = new int[]{62,20,11,3,3};
			break;
		case 39:
			soal = " Quel objet trouve-t-on généralement dans une classe de l'école primaire ?";
			jawaban = new string[]{"un tableau noir","des craies","des crayons de couleurs","table d'apprentissage","siège"};
			nilai = new int[]{59,23,13,2,2};
			break;
		case 40:
			soal = " Citez un sujet de discussion qui provoque souvent des disputes dans une famille.";
			jawaban = new string[]{"la politique","l'argent","l'héritage","infidélité","haine"};
			nilai = new int[]{55,31,6,4,3};
			break;
		}
	}

	//untuk tampilkan autocomplete 
	void SubmitJawaban(string arg0)
	{
		strjawaban = arg0;
		print (strjawaban);
		string previousText = myText;
		myText = strjawaban;
		// Suggestions are looked up only when the text grew, so deleting characters leaves the
		// current suggestions on screen.
		if (!string.IsNullOrEmpty(myText) && myText.Length > previousText.Length)
		{
			// Does a prefix match against the whole round pool. For example, typing 'un b' in
			// round 3 finds 'un berceau' and 'un biberon', and that fills two meshes.
			var list = words.FindAll(
				w =>
			{
				// The word list is lowercase, so the typed text is lowercased too.
				return w.StartsWith(myText.ToLower());
			}
			);

			// With no match at all, the previous suggestions stay visible.
			if (list.Count > 0)
			{
				// Matches fill the meshes in pool order, and empty strings blank the meshes left
				// unused.
				if (list.Count == 1)
				{
					textAutocomplete.text = list[0];
					textAutocompleteA.text = string.Empty;
					textAutocompleteB.text = string.Empty;
				}

				else if (list.Count == 2)
				{
					textAutocomplete.text = list[0];
					textAutocompleteA.text = list[1];
					textAutocompleteB.text = string.Empty;
				}

				else if (list.Count == 3)
				{
					textAutocomplete.text = list[0];
					textAutocompleteA.text = list[1];
					textAutocompleteB.text = list[2];
				}

				else if (list.Count > 3)
				{
					// More than three matches clear every suggestion until the prefix narrows the
					// list. For example, 'la ' in round 3 matches nine entries.
					textAutocomplete.text = string.Empty;
					textAutocompleteA.text = string.Empty;
					textAutocompleteB.text = string.Empty;
				}
				

				print(list.Count);
			}
		}
	}
	
	//function untuk input jawaban
	public void lihatJawaban()
	{
		//keadaan animator
		animatorInputFieldJawaban.SetTrigger("TrigerkeluarJawab");
		animatorTimer.SetTrigger ("timer_out");
		//jalankan gameobject petunjuk untuk animasi
		txtpetunjukCekJawaban.text = "La réponse - " + strjawaban.ToUpper () + " - il sur la carte?";
		petunjukCekJawaban.SetActive (true);
		animatorPetunjukCekJawaban.SetTrigger ("cekJawab");

		// Starts the four-second wait before the result, so the check prompt plays first.
		StartCoroutine(jedaLihatJawaban());
	}

	//function jeda untuk menampilkan teks - benar  atau salah -
	IEnumerator jedaLihatJawaban()
	{
		// The result is decided after this wait, using strjawaban as it stands at that moment.
		yield return new WaitForSeconds(4);
		// The answer has to match one slash-separated alternative of a jawaban entry exactly after
		// lowercasing. Spaces and accents must be exact too.
		int pos = Array.FindIndex(jawaban, j => j.Split('/').Contains(strjawaban.ToLower()));
		// An answer whose cover is already off was found before: it is still right, but neither
		// counts nor scores again.
		bool belumTerbuka = pos > -1 && new GameObject[]{tutupJawaban1, tutupJawaban2, tutupJawaban3, tutupJawaban4, tutupJawaban5, tutupJawaban6, tutupJawaban7}[pos].activeSelf;

		//fungsi untuk pengambilan jawaban yang telah di input dari input field 
		if (pos > -1) {
			//answer correct
			print (pos);
			// For example, typing 'Merci' on question 1 gives pos 2. If the third cover is still
			// on, kesempatanBenar drops by one and case 2 adds 13 points.
			txtpetunjukHasilJawaban.text = "réponse Vrai";
			animatorPetunjukHasilJawaban.SetTrigger ("TrigerPtnjkHasilJawab");
			// kesempatanBenar counts the correct answers still needed. When it hits 0,
			// jedaMunculInput moves to the reveal step.
			if (belumTerbuka) kesempatanBenar = kesempatanBenar-1;
			//pilih relatif dari jawabannya pos
			switch (belumTerbuka ? pos : -1) {
			// The case number equals the slot index pos. An answer already open arrives as -1 and
			// falls to default, which adds nothing.
			case 0:
				tutupJawaban1.SetActive (false); 
				tutupSkor1.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[0];
				// txtSkor shows the new total at once, and skorPrefs catches up on the next
				// Update.
				txtSkor.text = skor.ToString();
				break;
			case 1:
				tutupJawaban2.SetActive (false); 
				tutupSkor2.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[1];
				txtSkor.text = skor.ToString();
				break;
			case 2:
				tutupJawaban3.SetActive (false); 
				tutupSkor3.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[2];
				txtSkor.text = skor.ToString();
				break;
			case 3:
				tutupJawaban4.SetActive (false); 
				tutupSkor4.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[3];
				txtSkor.text = skor.ToString();
				break;
			case 4:
				tutupJawaban5.SetActive (false); 
				tutupSkor5.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[4];
				txtSkor.text = skor.ToString();
				break;
			case 5:
				tutupJawaban6.SetActive (false); 
				tutupSkor6.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[5];
				txtSkor.text = skor.ToString();
				break;
			case 6:
				tutupJawaban7.SetActive (false); 
				tutupSkor7.SetActive(false);
				//tambah skor sesuai dengan jawaban
				skor = skor + nilai[6];
				txtSkor.text = skor.ToString();
				break;
			default:
			break;
			}

			Debug.Log("kesempatanBenar" + kesempatanBenar);
			// A repeated correct answer still reaches this sound, which follows the music setting
			// read in Start.
			if(statusMusic == 0)
			{
				jwb_benar.Play();
			}
			else
			{
				jwb_benar.Stop();
			}
		} else {
			//answer false
			Debug.Log ("tidak ada");
			string newLine = Environment.NewLine;
			// fungsi jika salah akan mereduce kesempatan menebak dan mendapat notif untuk restart babak dari awal
			kesempatanSalah = kesempatanSalah - 1;
			Debug.Log("kesempatan "+kesempatanSalah);
			// While chances remain, the message shows how many are left. For example, the first
			// miss from 3 leaves 2.
			if(kesempatanSalah>0)
			{
				txtpetunjukHasilJawaban.text = "Mauvaise réponse," +newLine+" Vous avez à nouveau "+kesempatanSalah+" hasard";
				if(statusMusic == 0)
				{
					jwb_salah.Play();
				}
				else
				{
					jwb_salah.Stop();
				}
			}
			else
			{
				// On the last miss the chances go back to 3 and kesempatanBenar is forced to 0,
				// which sends jedaMunculInput to the reveal prompt instead of reopening input.
				txtpetunjukHasilJawaban.text = "ОMauvaise réponse, "+kesempatanSalah+" occasion, " +newLine+" Chance que vous avez terminé...";
				kesempatanSalah = 3 ;
				kesempatanBenar = 0 ;
				if(statusMusic == 0)
				{
					jwb_salah.Play();
				}
				else
				{
					jwb_salah.Stop();
				}

			}
			
			//keadaan animator pada koneksi jawaban
			animatorPetunjukHasilJawaban.SetTrigger ("TrigerPtnjkHasilJawab");
		}
		//ini untuk ke reset input field setelah jawaban
		InputField ObjText = inputGameobject.GetComponent<InputField> ();
		// Clearing the field also fires the change listener, so strjawaban and myText become empty
		// and the next typed letter counts as growth for autocomplete.
		ObjText.text = String.Empty;



		//jeda selesai kemudian buka input kembali
		StartCoroutine(jedaMunculInput());
	}

	//function jeda setelah dilihat hasilnya maka akan memunculkan kembali input field atau akan ke animator untuk ke babak selanjutnya
	IEnumerator jedaMunculInput()
	{
		// A second four-second pause lets the result prompt show before the next step.
		yield return new WaitForSeconds(4);

		// Only kesempatanBenar decides this branch. A wrong guess with chances left does not touch
		// it, so input reopens.
		if (kesempatanBenar > 0) {
			//jika benar tapi jawaban belum terbuka seluruhnya maka buka kembali input field
			//keadaan animator pada saat bisa memasukan jawaban
			animatorInputFieldJawaban.SetTrigger ("TrigerInputJawab");
			animatorTimer.SetTrigger ("timer_in");
		} else {
			//jika benar atau salah tapi jawaban sudah seluruhnya muncul maka akan ke tombol animator untuk ke babak lanjut
			animatorPetunjukBukaJawab.SetTrigger ("TrigerBukaJawab_in");
		}
	}

}

/*
 * Suggests completions for a typed prefix from a word list picked by idPertanyaanWords, and sizes
 * its own panel to fit the suggestions. Update reassigns the list each frame and sets the panel
 * height from the child count. showHint clears the old hint children, then calls Hint.Show once
 * per match, up to hintCount. Start must run before Update, because it caches the RectTransform
 * that Update uses.
 */
using UnityEngine;

namespace AutoComplete {
	public class AutoComplete : MonoBehaviour {
		
		/// <summary>
		/// Candidate completions. For idPertanyaanWords values other than 1, 2 or 3, Update keeps
		/// whatever array is already assigned.
		/// </summary>
		public string[] words;
		private RectTransform rectTransform;
		/// <summary>
		/// Maximum number of hints one showHint call spawns.
		/// </summary>
		public int hintCount = 5;
		/// <summary>
		/// Height of one hint row: with three hint children the panel is 3 × 30 = 90 units tall.
		/// </summary>
		public float contentHight = 30f;
		public int idPertanyaanWords;
		
		void Start() {
			rectTransform = GetComponent<RectTransform>();
		}

		void Update () {
			// Recomputed every frame, so the panel grows and shrinks as hints are added or
			// destroyed.
			rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, transform.childCount * contentHight);
			// A new array is allocated every frame while one of these ids is set.
			if (idPertanyaanWords == 3) {
				words = new string[] { "bonjour", "salut", "merci", "la soupe", "la choucroute", "la raclette", 
					"un moustique", "une araignée", "une mouche", 
					"un stade", "une école", "une salle de concert",
					"une plante", "un thermomètre", "des bougies", 
					"le surf", "la plongée", 
					"la baignade", "un berceau", "un doudou", "un biberon",
					"la france", "l'italie", "la croatie", 
					"le pain", "le lait", "les céréales",
					"le yoga", "la sieste", "la lecture",
					"des roses", "des tulipes", "des pensées",
					"attendre le bus", "sortir le chien", "sortir la poubelle",
					"un médecin", "un chercheur", "un pompier",
					"le vélo", "la marche", "le tramway",
					"des lunettes de soleil", "une casquette", "un parasol",
					"une croix", "un autel", "des cierges",
					"son téléphone portable", "une ampoule", "sa brosse à dent",
					"monopoly", "trivial pousuit", "uno",
					"théo", "mathieu", "kévin", "on rougit", "se gratter la tête", "détourner son regard"};
			}
			
			else if (idPertanyaanWords == 2) {
				words = new string[] { "une armoire", "une table", "un vase", "siège", 
					"puéricultrice", "instituteur", "pédiatre", "clown",
					"un mouchoir", "un stylo", "un paquet de cigarettes",
					"papier", "une perceuse", "une pelle", "une perforatrice", "une houe",
					"bleu", "rouge", "orange", "jaune", 
					"des sushis", "des tajines", "la paella", "creme brulee", 
					"un poster", "un tableau", "un autocollant", "photo", 
					"lancer de javelot", "lancer de marteau", "lancer de poids", "lancer des flèches", 
					"un écureuil", "un oiseau", "un singe", "chauve-souris",
					"une bouteille de champagne", "une plante", "des fleurs", 
					"de la vaisselle"};
			} 
			
			else if (idPertanyaanWords == 1) {
				words = new string[]{ "anniversaire", "noël", "st valentin", "graduation", "promotion",
					"une église", "un mariage", "un entretien d'embauche", "graduation", "rencontre",
					"avocat", "footballeur", "acteur", "médecin", "chanteur", "dentiste", "ophtalmologue", "gynécologue", "pharmacien",
					"allaiter", "un bar", "un restaurant", "un cinéma", "hotel", 
					"parc", "un objet typique de la région", "une carte postale", "un t-shirt", 
					"chapeau", "décorations", "des légumes", "des fruits",
					"de l'eau", "de jus de boissons", 
					"pomme de terre", "les seins", 
					"les fesses", "le ventre", "dent",
					"nez", "un tableau noir", "des craies", "des crayons de couleurs", "table d'apprentissage", "siège",
					"la politique", "l'argent", "l'héritage", "infidélité", "haine"};
			}
				
		}

		/// <summary>
		/// Matches the prefix case-insensitively, scanning words in order. For example, "La" with
		/// id 3 gives la soupe, la choucroute, la raclette, la plongée and la baignade, then stops
		/// at the limit of 5.
		/// </summary>
		public void showHint(string word) {
			int hint = 0;
			ClearHint();
			// A null or empty input only clears the hints.
			if (string.IsNullOrEmpty(word)) {
				return;
			}

			foreach(string w in words) {
				if (hint >= hintCount) {
					return;
				}
				// The length check keeps Substring from throwing on words shorter than the prefix.
				if (w.Length >= word.Length && w.Substring(0, word.Length).ToLower() == word.ToLower()){
					Hint.Show(w);
					hint ++;
				}
			}
		}

		/// <summary>
		/// Destroy takes effect at the end of the frame, so childCount stays the same during this
		/// loop.
		/// </summary>
		void ClearHint(){
			for(int i = 0; i < transform.childCount; i ++) {
				Destroy(transform.GetChild(i).gameObject);
			}
		}
	}

}

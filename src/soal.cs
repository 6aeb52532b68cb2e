/*
 * Handles the end of a round. babakLanjut hides the reveal prompt, shows either the next-round
 * panel or, after round 3, the restart panel with the final score, and then clears the saved
 * score. restartMenu returns to the menu scene, and two methods show or hide the save-score panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class soal : MonoBehaviour {
	public int idBabak;
	public GameObject petunjukBabakLanjut;
	private Animator animatorPetunjukBabakLanjut;
	public GameObject restartGameObject;
	private Animator animatorPetunjukRestart;
	public GameObject bukaJawab;
	private Animator animatorPetunjukBukaJawab;
	public GameObject pnlSimpanSkor;
	public Text txtSkor;
	// Use this for initialization
	void Start () {
		animatorPetunjukBabakLanjut = petunjukBabakLanjut.GetComponent<Animator> ();
		animatorPetunjukBukaJawab = bukaJawab.GetComponent<Animator> ();
		animatorPetunjukRestart = restartGameObject.GetComponent<Animator> ();
	}  
	
	// Update is called once per frame
	void Update () {

	}

	public void babakLanjut()
	{
		if (idBabak == 3) {
			// The final score is read here, before the reset below clears skorPrefs.
			txtSkor.text = "YOUR FINAL SCORE = "+PlayerPrefs.GetInt("skorPrefs").ToString();
			animatorPetunjukRestart.SetTrigger ("TrigerInputBabak");
		} else {
			animatorPetunjukBabakLanjut.SetTrigger ("TrigerInputBabak");
		}

		animatorPetunjukBukaJawab.SetTrigger ("TrigerBukaJawab_out");
		PlayerPrefs.SetInt("skorPrefs",0);
	}

	public void restartMenu()
	{
		SceneManager.LoadScene ("menu");
		PlayerPrefs.SetInt("skorPrefs",0);
	}
	//simpan panel
	public void pnlSimpanSkorOpen()
	{
		pnlSimpanSkor.SetActive (true);
	}
	public void pnlSimpanSkorClose()
	{
		pnlSimpanSkor.SetActive (false);
	}
}

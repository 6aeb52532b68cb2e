/*
 * Music on/off toggle. The music preference holds 0 for on and 1 for off, Start applies it to this
 * object's sprite and audio, and btnMusic flips it and saves it where pertanyaan also reads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundmanager  : MonoBehaviour{
	private AudioClip clip1;
	private int clickNum;
	public Button btnImgMusic;
	public Sprite onMusic;
	public Sprite offMusic;

	// Use this for initialization
	void Start () {
		// GetInt gives 0 when the key is missing, so a first run starts with music on, and the
		// write-back stores that default.
		clickNum = PlayerPrefs.GetInt("music");
		PlayerPrefs.SetInt("music",clickNum);
		Debug.Log(""+clickNum);
		if(clickNum == 0) 
		{
			this.gameObject.GetComponent<Image>().sprite = onMusic;
			this.gameObject.GetComponent<AudioSource> ().Play ();

		}
		else 
		{
			this.gameObject.GetComponent<Image>().sprite = offMusic;
			this.gameObject.GetComponent<AudioSource> ().Stop ();
		}

	}

	// Update is called once per frame
	void Update () 
	{
		
	}

	public void btnMusic()
	{
		clickNum++;

		// Counting up and wrapping at 2 alternates between 0 and 1. For example, 1 becomes 2, then
		// 0, and the music plays.
		if(clickNum == 2) clickNum = 0;

		Debug.Log(clickNum);

		if(clickNum==0)
		{
			Debug.Log("play" + clickNum);
			this.gameObject.GetComponent<Image>().sprite = onMusic;
			this.gameObject.GetComponent<AudioSource> ().Play ();
		}
		if(clickNum==1)
		{
			Debug.Log("close" + clickNum);
			this.gameObject.GetComponent<Image>().sprite = offMusic;
			this.gameObject.GetComponent<AudioSource> ().Stop ();
		}

		PlayerPrefs.SetInt("music",clickNum);
		Debug.Log("simpan " + PlayerPrefs.GetInt("music"));
	}
}

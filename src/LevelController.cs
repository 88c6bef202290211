using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

	public GameObject[] Locks;
	public GameObject Loading;
	public LevelManager[] levels;
	public AudioSource audio;
	public AudioClip OnButtonClick;
	static LevelController kept;
	void Start () {

		// The object is kept across loads so that Next() can find it by name in the gameplay
		// scene. Each visit to level select brings a new one, so the one kept before is destroyed.
		if (kept != null) {
			Destroy (kept.gameObject);
		}
		kept = this;
		DontDestroyOnLoad (transform.gameObject);

		// A stored value of 0 means nothing has been saved yet, so level 1 starts unlocked.
		if (PlayerPrefs.GetInt ("OpenLevels") == 0) {
			PlayerPrefs.SetInt ("OpenLevels", 1);
		}
		// Values of 11 and above are capped at 10, which keeps the unlock loop below within ten
		// Locks entries.
		if (PlayerPrefs.GetInt ("OpenLevels") >= 11) {
			PlayerPrefs.SetInt ("OpenLevels", 10);
		}

		for (int i = 1; i <= PlayerPrefs.GetInt ("OpenLevels"); i++) {
			Locks [i - 1].SetActive (false);
		}
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && Application.loadedLevel > 0) {
			// Escape and Back load the scene one build index lower than the current one; the
			// main menu, at index 0, has none lower.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}
	public void GamePlay(int levelNum){
	
		GameObject.Find ("Ad Controller").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		audio.PlayOneShot (OnButtonClick);
		Loading.SetActive (true);
		// levelNum is 1-based, coming from the UI; level 1 maps to levels[0].
		LevelManager.Instance.currentLevel = levels [levelNum - 1];
		LevelManager.Instance.currentLevel.LevelNumber = levelNum;
		Application.LoadLevel (2);
		Debug.Log ("it is here");
	}
	public void Back(){
		audio.PlayOneShot (OnButtonClick);
		Application.LoadLevel (Application.loadedLevel - 1);
	}
}

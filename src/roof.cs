/*
 * On a press of the roof button, turns this object with iTween and hides the button 0.2 s later.
 * After 2.5 s it shows the win dialog, pauses time and unlocks a level by the same rule as the
 * truck's finish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class roof : MonoBehaviour {
	public GameObject winDialog,roofBtn;
	public bool isRoof;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnClickRoof() {
        iTween.RotateBy(this.gameObject,iTween.Hash("y",0.21,"easeType","linear","loopType","none","delay",0.4));
		// Invoke counts scaled time, so these calls wait while Time.timeScale is zero.
		Invoke ("Win",2.5f);
		Invoke ("activBtn",0.2f);
	}

	public void Win(){

		winDialog.SetActive (true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetInt ("OpenLevels") < 16 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
			PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
		}

	}

	public void activBtn(){
		roofBtn.SetActive (false);
	}
}

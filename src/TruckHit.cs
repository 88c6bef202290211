/*
 * Handles the truck's collisions. A Container-tagged hit removes the assigned container's
 * Rigidbody and turns off its MeshCollider. A FinalDestination-tagged hit shows an interstitial,
 * opens the win dialog, turns off driving, pauses time and unlocks one more level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TruckHit : MonoBehaviour {


	public GameObject COntainer,WinDialog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision other){
		Debug.Log ("out side the collider");
		if (other.gameObject.tag == "Container") {
			Debug.Log ("In side the collider");
			Destroy (COntainer.GetComponent<Rigidbody>());
			COntainer.GetComponent<MeshCollider>().enabled = false;
		}
		if (other.gameObject.tag == "FinalDestination") {
            GameObject.Find("Ad Controller").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

            WinDialog.SetActive (true);
			gameObject.GetComponent<RCCCarControllerV2>().enabled=false;
			Time.timeScale = 0;

			// Unlocks a level only below 16 and when the count isn't ahead of this level: 3 on
			// level 3 becomes 4, but replaying level 2 leaves 3.
			if (PlayerPrefs.GetInt ("OpenLevels") < 16 && PlayerPrefs.GetInt ("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber) {
				PlayerPrefs.SetInt ("OpenLevels", PlayerPrefs.GetInt ("OpenLevels") + 1);
			}
		}
	}
}

using UnityEngine;

public class target : MonoBehaviour {
	public Transform targeet,target1,target2,target3,target4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (targeet);

		// Values of Select other than 0 to 3 keep whichever target was set before.
		if (PlayerPrefs.GetInt ("Select") == 0) {
			targeet = target1;
		} else if (PlayerPrefs.GetInt ("Select") == 1) {
			targeet = target2;
		} else if (PlayerPrefs.GetInt ("Select") == 2) {
			targeet = target3;
		} else if (PlayerPrefs.GetInt ("Select") == 3) {
			targeet = target4;
		}
	}


}

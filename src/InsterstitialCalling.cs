/*
 * Shows the interstitial one second after the scene starts, through the script on the object named
 * Ad Controller.
 */
using UnityEngine;

public class InsterstitialCalling : MonoBehaviour {

	// Use this for initialization
	void Start () {

        Invoke("ShowInterstitial", 1f);

    }

    public void ShowInterstitial()
    {
        GameObject.Find("Ad Controller").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
    }
}

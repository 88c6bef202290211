using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {


    public AudioSource Source;
    public AudioClip clip;
	// Use this for initialization
	void Start () {

        PlayerPrefs.GetInt("EarnedAmount");

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClickLevel()
    {

        Source.PlayOneShot(clip);
        // Loads the scene at build index 1 right after starting the click sound.
        Application.LoadLevel(1);
        
    }
}

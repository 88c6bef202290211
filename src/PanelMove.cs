/*
 * Slides a UI panel between two positions with iTween and toggles the two arrow buttons so only
 * the move back stays clickable. The left button starts disabled, so the panel begins at the
 * position OnClickLeft returns to.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class PanelMove : MonoBehaviour {


    public GameObject MovLeftBtn, MovrightBtn;
    public GameObject Panel;

    // Use this for initialization
    void Start () {
        MovLeftBtn.GetComponent<Button>().enabled = false;

    }
	
	// Update is called once per frame
	void Update () {

    }


    public void OnClickLeft()
    {

        // The +80 on x undoes OnClickRight's -80, so the panel sits at only two positions.
        iTween.MoveBy(Panel, iTween.Hash("x", 80, "easeType", "linear", "loopType", "none", "delay", .1));
        MovLeftBtn.GetComponent<Button>().enabled = false;
        MovrightBtn.GetComponent<Button>().enabled = true;
    }


    public void OnClickRight()
    {
        iTween.MoveBy(Panel, iTween.Hash("x", -80, "easeType", "linear", "loopType", "none", "delay", .1));
        MovLeftBtn.GetComponent<Button>().enabled = true;
        MovrightBtn.GetComponent<Button>().enabled = false;
}
}

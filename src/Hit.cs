/*
 * Drives the pickup-and-drop sequence for the vehicle this component sits on; the vehicle also
 * carries a Rigidbody and RCCCarControllerV2. Touching a tagged cube snaps the vehicle onto it,
 * freezes its physics, and reveals the next cube and an animation button. OnClickFirst and
 * OnClickSec play crane animations and, through delayed Invoke calls, swap the wall objects and
 * free the vehicle again. cube1Active and cube3Active tell which of two rounds a button press
 * belongs to, and the second round ends in IsWiing. Any other collision counts as a hit, and the
 * fifth hit loses the level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;



public class Hit : MonoBehaviour

{



	public GameObject animation;

	public GameObject wal;

	public GameObject wal1;



	public GameObject CranWal1;

	public GameObject CranWal2;



	public GameObject destinWal;

	public GameObject destinWal1;



	public GameObject CranCamera;



	public GameObject firstAnimationBtn;

	public GameObject SecAnimationBtn;



	public GameObject hook;



	public GameObject cube1;

	public GameObject cube2;

	public GameObject cube3;

	public GameObject cube4;



	public GameObject mainCamera;



	public GameObject Windialog;



	public GameObject LoseDialog;



	/// <summary>
	/// Static, so it is shared by every Hit instance; activeBtn reads it 0.1 seconds after a click.
	/// </summary>
	public static int choose;



	public GameObject[] DeadImg;





	public bool cube1Active;

	public bool cube3Active;



	/// <summary>
	/// Number of collisions with objects not tagged cube1 to cube4.
	/// </summary>
	int count;





	// Start is called before the first frame update

	void Start()

	{



		PlayerPrefs.SetInt("Select", 0);


	}



	// Update is called once per frame

	void Update()



	{

	}



	public void OnClickFirst()



	{



		animation.GetComponent<Animation>().Play("first");





		choose = 1;



		Invoke("activeBtn", 0.1f);



		// cube1Active is true only in the first round: the cube1 touch sets it and activeCrane
		// clears it. The press after cube3 therefore runs activeCrane1. Invoke delays follow
		// scaled time.
		if (cube1Active)

		{

			Invoke("activeCrane", 3);

		}

		else

		{

			Invoke("activeCrane1", 3);

		}

	}



	public void OnClickSec()

	{

		animation.GetComponent<Animation>().Play("sec");

		choose = 2;

		Invoke("activeBtn", 0.1f);



		// Same round test for the drop. cube3Active comes from the cube2 touch and finalWal clears
		// it, so the cube4 drop takes finalWal1 and reaches IsWiing 2 seconds later.
		if (cube3Active)

		{

			Invoke("finalWal", 0.1f);

		}

		else

		{



			Invoke("finalWal1", 0.1f);

			Invoke("IsWiing", 2f);

		}

	}





	public void activeBtn()



	{

		if (choose == 1)

		{

			firstAnimationBtn.SetActive(false);

		}



		if (choose == 2)

		{

			Debug.Log("it comes here");

			SecAnimationBtn.SetActive(false);

		}

	}



	public void activeCrane()



	{



		// The carried wall appears on the crane while wal is hidden. The vehicle's Rigidbody is
		// made non-kinematic and its controller re-enabled, so it can drive again.
		CranWal1.SetActive(true);

		CranWal1.GetComponent<Rigidbody>().isKinematic = true;



		wal.SetActive(false);





		gameObject.GetComponent<Rigidbody>().isKinematic = false;



		gameObject.GetComponent<RCCCarControllerV2>().enabled = true;

		mainCamera.SetActive(false);



		gameObject.GetComponent<Rigidbody>().isKinematic = false;

		gameObject.GetComponent<RCCCarControllerV2>().enabled = true;

		mainCamera.SetActive(false);



		cube1Active = false;

	}



	public void activeCrane1()

	{



		CranWal2.SetActive(true);

		CranWal2.GetComponent<Rigidbody>().isKinematic = true;



		wal1.SetActive(false);



		GetComponent<RCCCarControllerV2>().enabled = true;

		GetComponent<Rigidbody>().isKinematic = false;

		mainCamera.SetActive(false);

	}



	public void finalWal()



	{

		destinWal.SetActive(true);

		CranWal1.SetActive(false);

		wal1.SetActive(true);



		GetComponent<Rigidbody>().isKinematic = false;

		mainCamera.SetActive(false);



		cube3Active = false;

	}



	public void finalWal1()



	{



		destinWal1.SetActive(true);

		CranWal2.SetActive(false);

		// The vehicle stays kinematic and held still until IsWiing pauses the game.
		GetComponent<Rigidbody>().isKinematic = true;



	}



	public void IsWiing()

	{

		Windialog.SetActive(true);

		GameObject.Find("Ad Controller").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();

		Time.timeScale = 0;

		gameObject.GetComponent<RCCCarControllerV2>().enabled = false;



		// OpenLevels grows by one only while it is below 16 and not ahead of the level just won.
		// With OpenLevels at 3, winning level 3 makes it 4, while winning level 2 leaves it at 3.
		if (PlayerPrefs.GetInt("OpenLevels") < 16 && PlayerPrefs.GetInt("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber)



		{

			PlayerPrefs.SetInt("OpenLevels", PlayerPrefs.GetInt("OpenLevels") + 1);

		}

	}



	private void OnCollisionEnter(Collision other)

	{



		if (other.gameObject.tag == "cube1")

		{



			PlayerPrefs.SetInt("Select", 1);



			cube1Active = true;

			cube2.SetActive(true);

			// The vehicle is made kinematic before it is snapped to the cube's position and
			// rotation, so physics does not push it off the spot.
			gameObject.GetComponent<Rigidbody>().isKinematic = true;

			other.gameObject.SetActive(false);

			transform.position = other.transform.position;

			transform.rotation = other.transform.rotation;

			GetComponent<RCCCarControllerV2>().enabled = false;

			firstAnimationBtn.SetActive(true);

			mainCamera.SetActive(true);

		}



		if (other.gameObject.tag == "cube2")

		{



			PlayerPrefs.SetInt("Select", 2);



			cube3.SetActive(true);

			cube3Active = true;

			other.gameObject.SetActive(false);

			SecAnimationBtn.SetActive(true);

			gameObject.GetComponent<Rigidbody>().isKinematic = true;

			transform.position = other.transform.position;

			transform.rotation = other.transform.rotation;

			mainCamera.SetActive(true);

		}



		if (other.gameObject.tag == "cube3")

		{



			PlayerPrefs.SetInt("Select", 3);



			cube4.SetActive(true);

			gameObject.GetComponent<Rigidbody>().isKinematic = true;

			other.gameObject.SetActive(false);

			transform.position = other.transform.position;

			transform.rotation = other.transform.rotation;

			GetComponent<RCCCarControllerV2>().enabled = false;

			firstAnimationBtn.SetActive(true);

			mainCamera.SetActive(true);

		}



		if (other.gameObject.tag == "cube4")



		{

			other.gameObject.SetActive(false);

			SecAnimationBtn.SetActive(true);

			gameObject.GetComponent<Rigidbody>().isKinematic = true;

			transform.position = other.transform.position;

			transform.rotation = other.transform.rotation;

			mainCamera.SetActive(true);

		}







		// cube5 is the single-touch goal that CustomController.Awake shows for Position1. It
		// unlocks the next level the same way IsWiing does, but shows no ad.
		if (other.gameObject.tag == "cube5")

		{

			Windialog.SetActive(true);

			Time.timeScale = 0;

			gameObject.GetComponent<Rigidbody>().isKinematic = true;

			gameObject.GetComponent<RCCCarControllerV2>().enabled = false;



			if (PlayerPrefs.GetInt("OpenLevels") < 16 && PlayerPrefs.GetInt("OpenLevels") <= LevelManager.Instance.currentLevel.LevelNumber)



			{

				PlayerPrefs.SetInt("OpenLevels", PlayerPrefs.GetInt("OpenLevels") + 1);

			}

		}





		// Anything not tagged cube1 to cube4 counts as a hit, cube5 included. Hits one to five
		// reveal DeadImg[0] to DeadImg[4], so the array needs five entries, and the fifth also
		// shows LoseDialog and pauses. Later hits change nothing.
		if (other.gameObject.tag != "cube1" && other.gameObject.tag != "cube2" && other.gameObject.tag != "cube3" && other.gameObject.tag != "cube4")



		{





			count += 1;



			if (count == 1)



			{

				Debug.Log("count == 1");

				DeadImg[0].SetActive(true);

			}







			else if (count == 2)



			{

				Debug.Log("count == 2");

				DeadImg[1].SetActive(true);

			}



			else if (count == 3)

			{

				Debug.Log("count == 3");

				DeadImg[2].SetActive(true);

			}



			else if (count == 4)



			{



				DeadImg[3].SetActive(true);

			}



			else if (count == 5)



			{

				DeadImg[4].SetActive(true);



				LoseDialog.SetActive(true);

				Time.timeScale = 0;

			}

		}







	}





}

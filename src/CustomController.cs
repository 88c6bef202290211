/*
 * Runs one gameplay scene from the level picked in LevelManager.Instance.currentLevel. Awake lays
 * out the crane, pickup cubes, walls and fence for that level's PlayerPosition, and Start loads
 * the countdown from the level's Time. Each frame, Update lowers the timer and Timer draws it as
 * mm : ss, showing the loss dialog once it runs out. UI buttons pause and resume through
 * Time.timeScale, reload the scene, go to the menu, advance to the next level and switch between
 * the main and front cameras. Level choice is shared with LevelController and Hit through
 * LevelManager.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;


public class CustomController : MonoBehaviour

{

	public AudioClip OnButtonClick;

	public AudioSource audio;

	public GameObject[] Paths;


	public Text FailedTargetTime;

	public Text WinTargetTime;

	public static bool Secvehial = false;


	//**for camera

	public GameObject MainCamera;

	public GameObject TopCamera;

	public GameObject InSideCamera;

	public GameObject FrontCamera;

	public GameObject FrontCamera1;

	public GameObject FrontCamera2;

	public GameObject loading;

	/// <summary>
	/// When true, Update skips Timer, so the clock text stays as last drawn.
	/// </summary>
	private bool stopTimer;

	/// <summary>
	/// When true, Update stops lowering timer, which freezes the countdown.
	/// </summary>
	public bool isFinishedLevel;



	//** For Time**

	public Text timeText;

	public Text MissionText;

	/// <summary>
	/// Whole minutes left, recomputed by Timer each frame from timer.
	/// </summary>
	public int min;



	public int sec;

	public int score;

	public int levelNum;

	private string minsString;

	private string secString;



	public GameObject level2Wal;

	public GameObject level3Wal;



	public GameObject Crane;



	public GameObject cube1;

	public GameObject cube2;

	public GameObject cube3;

	public GameObject cube4;

	public GameObject cube5;





	public GameObject wal1;

	public GameObject wal2;

	public GameObject destinWal1;

	public GameObject destinWal2;


	public GameObject craneCamera;

	public GameObject cranRoofcamera;

	public GameObject CraneRoof;

	public GameObject roofBtn;



	public GameObject fenceeHome;



	private bool isTotalScore = true;



	/// <summary>
	/// Awake runs before any Start in the scene, so the layout is in place before play begins. It
	/// needs LevelManager.Instance.currentLevel to have been set by LevelController.GamePlay or
	/// Next; otherwise reading position throws. A position with no branch leaves the scene as
	/// authored.
	/// </summary>
	private void Awake()

	{



		if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position1)

		{



			// For Position1 only the crane moves. cube1 is hidden and cube5 is shown, so this
			// level ends on the cube5 touch that Hit treats as a win, not on the cube1 to cube4
			// sequence.
			Crane.transform.position = new Vector3(23.4f, 0f, 441.6f);

			Crane.transform.rotation = Quaternion.Euler(0, -180, 0);



			cube1.SetActive(false);

			cube5.SetActive(true);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position2)

		{



			// Positions 2 and 3 share the crane spot, the cube1/cube3 pickup point and wal1/wal2.
			// They differ only in the drop-side cube2, cube4 and destination walls, and Position3
			// also shows level2Wal.
			Crane.transform.position = new Vector3(420.6f,0.1935625f, 391.5f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(376.4186f, 0.7f, 429.9551f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(432.8286f, 0.7f, 342.3951f);

			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));



			cube3.transform.position = new Vector3(374.95f, 0.7f, 429.9551f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(416.3986f, 0.7f, 326.7851f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));





			wal1.transform.position = new Vector3(375.2886f, 4.010002f, 440.2451f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(375.07f, 3.8f, 440.38f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(432.1286f, 4.010002f, 331.4751f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 270, 0);

			destinWal2.transform.position = new Vector3(427.2486f, 3.8f, 326.7251f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 180, 0);





			fenceeHome.transform.position = new Vector3(431.817f, -3.561923f, 325.3462f);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position3)

		{



			level2Wal.SetActive(true);



			Crane.transform.position = new Vector3(420.6f,0.1935625f, 391.5f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(376.4186f, 0.7f, 429.9551f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(431.93f, 0.7f, 308.83f);

			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube3.transform.position = new Vector3(374.95f, 0.7f, 429.9551f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(449.09f, 0.7f, 326.45f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 270f, 0));





			wal1.transform.position = new Vector3(375.2886f, 4.010002f, 440.2451f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(375.07f, 3.8f, 440.38f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(432.02f, 4.010002f, 321.74f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 90f, 0);

			destinWal2.transform.position = new Vector3(436.88f, 3.8f, 326.51f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 0, 0);





			fenceeHome.transform.position = new Vector3(431.817f, -3.561923f, 325.3462f);



		}



		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position4)

		{



			// Roof-crane layout: the ground crane and its camera are switched off, and CraneRoof
			// with its own camera and roofBtn take over. No cube or wall is moved in this branch.
			Crane.SetActive(false);

			level2Wal.SetActive(true);

			level3Wal.SetActive(true);

			craneCamera.SetActive(false);

			CraneRoof.SetActive(true);

			cranRoofcamera.SetActive(true);



			CraneRoof.transform.position = new Vector3(430.7f, 18.5f, 311.52f);

			CraneRoof.transform.rotation = Quaternion.Euler(0, 20f, 0);





			fenceeHome.transform.position = new Vector3(431.817f, -3.561923f, 325.3462f);



			roofBtn.SetActive(true);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position5)

		{



			// Positions 5 and 6 use a second site, roughly x 229 to 304 and z 56 to 186. Each
			// element has the same role as in Positions 2 and 3.
			Crane.transform.position = new Vector3(276.9f, 0.1935625f, 120.2f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(229.6f, 0.7f, 175.3f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(286f, 0.7f, 87.8f);

			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));



			cube3.transform.position = new Vector3(229.6f, 0.7f, 175.3f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(269.5f, 0.7f, 72.1f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));





			wal1.transform.position = new Vector3(229.4f, 4.010002f, 185.7f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(229.4f, 4.010002f, 185.7f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(286.77f, 4.010002f, 77.78f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 270, 0);

			destinWal2.transform.position = new Vector3(282.16f, 3.8f, 72.83f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 180, 0);





			fenceeHome.transform.position = new Vector3(286.6f, -3.561923f, 71.62f);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position6)

		{



			level2Wal.SetActive(true);



			Crane.transform.position = new Vector3(276.9f, 0.1935625f, 120.2f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(229.6f, 0.7f, 175.3f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(286f, 0.7f, 56f);

			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube3.transform.position = new Vector3(229.6f, 0.7f, 175.3f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(303.64f, 0.7f, 72.1f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));





			wal1.transform.position = new Vector3(229.4f, 4.010002f, 185.7f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(229.4f, 4.010002f, 185.7f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(286.57f, 4.010002f, 68.02f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			destinWal2.transform.position = new Vector3(291.38f, 3.8f, 72.65f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 0, 0);





			fenceeHome.transform.position = new Vector3(286.6f, -3.561923f, 71.62f);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position7)

		{



			Crane.SetActive(false);

			level2Wal.SetActive(true);

			level3Wal.SetActive(true);

			craneCamera.SetActive(false);

			cranRoofcamera.SetActive(true);

			CraneRoof.SetActive(true);



			CraneRoof.transform.position = new Vector3(285.33f, 18.5f, 57.7f);

			CraneRoof.transform.rotation = Quaternion.Euler(0, 20f, 0);





			fenceeHome.transform.position = new Vector3(286.6f, -3.561923f, 71.62f);



			roofBtn.SetActive(true);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position8)

		{



			// Positions 8 and 9 reuse the Position 5/6 layout shifted along x. Cubes move by 155
			// and wal1/wal2 by 154.41, so cube1 lands at 229.6 + 155 = 384.6. The crane sits at
			// 422 + 19.98 = 441.98.
			Crane.transform.position = new Vector3(422f + 19.98f,0f, 120.2f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(229.6f + 155.0f, 0.7f, 175.3f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(286f + 155.0f, 0.7f, 88.38f);

			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));



			cube3.transform.position = new Vector3(229.6f + 155.0f, 0.7f, 175.3f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(269.5f + 155.0f, 0.7f, 72.1f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));





			wal1.transform.position = new Vector3(229.4f + 154.41f, 4.010002f, 185.7f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(229.4f + 154.41f, 4.010002f, 185.7f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(441.21f, 4.010002f, 77.48f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 270, 0);

			destinWal2.transform.position = new Vector3(436.51f, 3.8f, 72.65f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 180, 0);





			fenceeHome.transform.position = new Vector3(440.8f, -3.561923f, 71.62f);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position9)

		{



			level2Wal.SetActive(true);



			Crane.transform.position = new Vector3(422f + 19.98f,0f, 120.2f);

			Crane.transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));



			cube1.transform.position = new Vector3(229.6f + 155.0f, 0.7f, 175.3f);

			cube1.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));



			cube2.transform.position = new Vector3(286f + 155.0f, 0.7f, 56.26f);

			// A y angle of 360 gives the same rotation as 0.
			cube2.transform.rotation = Quaternion.Euler(new Vector3(0, 360f, 0));



			cube3.transform.position = new Vector3(229.6f + 155.0f, 0.7f, 175.3f);

			cube3.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));





			cube4.transform.position = new Vector3(457.48f, 0.7f, 72.1f);

			cube4.transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));





			wal1.transform.position = new Vector3(229.4f + 154.41f, 4.010002f, 185.7f);

			wal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			wal2.transform.position = new Vector3(229.4f + 154.41f, 4.010002f, 185.7f);

			wal2.transform.rotation = Quaternion.Euler(0, 90, 0);



			destinWal1.transform.position = new Vector3(441.15f, 4.010002f, 67.7f);

			destinWal1.transform.rotation = Quaternion.Euler(0, 90, 0);

			destinWal2.transform.position = new Vector3(446.01f, 3.8f, 72.65f);

			destinWal2.transform.rotation = Quaternion.Euler(0, 0, 0);





			fenceeHome.transform.position = new Vector3(440.8f, -3.561923f, 71.62f);



		}

		else if (LevelManager.Instance.currentLevel.position == PlayerPosition.Position10)

		{



			Crane.SetActive(false);

			level2Wal.SetActive(true);

			level3Wal.SetActive(true);

			craneCamera.SetActive(false);

			cranRoofcamera.SetActive(true);

			CraneRoof.SetActive(true);



			CraneRoof.transform.position = new Vector3(439.4f, 18.5f, 57.7f);

			CraneRoof.transform.rotation = Quaternion.Euler(0, 20f, 0);





			fenceeHome.transform.position = new Vector3(440.8f, -3.561923f, 71.62f);



			roofBtn.SetActive(true);



		}

	}

	void Start()



	{



		timer = TotalSeconds;



		// Time.timeScale is global and survives scene loads, so it is set back to 1 here in case a
		// previous scene left it at 0.
		Time.timeScale = 1;

		// The countdown, in seconds, comes from the level's Time; Timer splits it into minutes and
		// seconds.
		timer = LevelManager.Instance.currentLevel.Time;

		// This is integer division: a level Time of 100 gives 33.
		timeforStars = LevelManager.Instance.currentLevel.Time / 3;

		// The number is kept here because Next replaces currentLevel before it needs the old
		// number.
		levelNum = LevelManager.Instance.currentLevel.LevelNumber;

	}

	public void paused()

	{

		audio.PlayOneShot(OnButtonClick);

		pauseDialog.SetActive(true);

		// With timeScale at 0, Time.deltaTime is 0, so Update stops lowering the timer while the
		// pause dialog shows. Update and Timer still run every frame.
		Time.timeScale = 0;

	}



	public void Resume()



	{



		audio.PlayOneShot(OnButtonClick);

		Time.timeScale = 1;

		pauseDialog.SetActive(false);



	}



	public void Restart()



	{

		audio.PlayOneShot(OnButtonClick);

		Time.timeScale = 1;

		// Reloads the current scene by build index, so Awake and Start rebuild the layout and
		// timer from the same currentLevel.
		Application.LoadLevel(Application.loadedLevel);





	}









	public void MainMenu()



	{

		audio.PlayOneShot(OnButtonClick);

		Time.timeScale = 1;

		// Build index 0 is the scene below which LevelController's Escape handling will not go.
		Application.LoadLevel(0);



	}

	public void Exit()



	{



		// Same as MainMenu, but with no click sound.
		Time.timeScale = 1;

		Application.LoadLevel(0);
	}



	public void Next()



	{

		audio.PlayOneShot(OnButtonClick);



		Time.timeScale = 1;

		// levels holds the entries in order, and LevelNumber is 1-based (GamePlay stores
		// levels[levelNum - 1]). Indexing by the current LevelNumber therefore picks the following
		// level: finishing level 3 picks levels[3], the fourth entry. An object named
		// LevelController must still exist, which its DontDestroyOnLoad call provides.
		LevelManager.Instance.currentLevel = GameObject.Find("LevelController").GetComponent<LevelController>().levels[(LevelManager.Instance.currentLevel.LevelNumber)];

		// currentLevel already points at the new entry, so the number comes from levelNum saved in
		// Start: 3 + 1 = 4. The entries are shared LevelManager objects, so this also writes the
		// number into the array entry.
		LevelManager.Instance.currentLevel.LevelNumber = levelNum + 1;

		Debug.Log("Level Number : " + LevelManager.Instance.currentLevel.LevelNumber);

		// Build index 2 is the scene GamePlay loads; Awake then lays it out for the new level's
		// position.
		Application.LoadLevel(2);

	}



	public void FrontCameraView()



	{



		audio.PlayOneShot(OnButtonClick);

		MainCamera.SetActive(false);



		// The PlayerPrefs key CarFollow picks one of three front cameras. An unset key reads 0,
		// and any value other than 1 to 3 turns the main camera off without turning another on.
		if (PlayerPrefs.GetInt("CarFollow") == 1)

		{

			FrontCamera.SetActive(true);

		}



		if (PlayerPrefs.GetInt("CarFollow") == 2)

		{

			FrontCamera1.SetActive(true);

		}



		if (PlayerPrefs.GetInt("CarFollow") == 3)

		{

			FrontCamera2.SetActive(true);

		}

	}





	public void BackCameraView()



	{



		audio.PlayOneShot(OnButtonClick);

		// All three front cameras are switched off, whichever one FrontCameraView chose, before
		// the main camera comes back.
		FrontCamera.SetActive(false);

		FrontCamera1.SetActive(false);

		FrontCamera2.SetActive(false);



		MainCamera.SetActive(true);

	}

	/// <summary>
	/// Countdown in seconds. Start replaces the 900 initial value with the level's Time, and Timer
	/// treats 0 or less as time up.
	/// </summary>
	private float timer = 900;

	/// <summary>
	/// Whole-second copy of timer, truncated toward zero by Update each frame.
	/// </summary>
	public int TotalSeconds = 70;



	void Update()



	{

		{

			// isFinishedLevel freezes the countdown without hiding it. Timer still redraws the
			// last value each frame while stopTimer is false.
			if (!isFinishedLevel)

			{

				timer -= Time.deltaTime;



				TotalSeconds = (int)timer;

			}

		}



		if (!stopTimer)

		{



			Timer();

		}

	}



	[Space(20f)]

	public GameObject loseDialog;

	[Space(20f)]

	public GameObject pauseDialog;



	private int ScoreCounter;

	private int RemainingTime;

	private int timeforStars;

	public GameObject[] Stars;









	public void ShowLossDialog()



	{



		loseDialog.SetActive(true);

		// Pausing time also halts the countdown, since Update's decrement uses Time.deltaTime.
		Time.timeScale = 0;



	}



	/// <summary>
	/// Called every frame from Update. For a timer of 125.7, the cast gives 125, so min is 2 and
	/// sec is 5, each padded to two digits to show 02 : 05.
	/// </summary>
	private void Timer()



	{





		if (timer > 0)

		{

			min = ((int)timer / 60);

			sec = ((int)timer % 60);

			minsString = string.Empty + min;

			secString = string.Empty + sec;

			// Once fewer than 10 seconds remain (min 0, sec below 10), the text turns red; this
			// method never sets the colour back.
			if (sec < 10 && min == 0)



			{

				timeText.color = Color.red;

			}



			if (min < 10)



			{

				minsString = "0" + minsString;

			}

			if (sec < 10)
			{
				secString = "0" + secString;
			}



			timeText.text = minsString + " : " + secString;

		}

		else



		{





			{





				// With timer at or below zero, this branch runs on every later frame too, because
				// timeScale 0 does not stop Update. It shows the loss dialog and disables
				// RCCCarControllerV2 on this object, which must carry that component.
				this.ShowLossDialog();

				gameObject.GetComponent<RCCCarControllerV2>().enabled = false;

			}



		}





	}

}

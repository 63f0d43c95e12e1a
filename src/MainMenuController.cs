/*
 * Drives the main menu. Android's back key opens a quit dialog, and camera pans ease up or down
 * while start/stop handlers hold flags. A four-trainer carousel is indexed 0 to 3 by the static
 * characterSelection. Day buttons set gameController.dayInternealExerciseIndex and daySelectionInt
 * before loading the "letsExercise" scene. These statics persist across scene loads and are read
 * by Intro.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{
	/// <summary>
	/// Camera heights the pans ease toward, set in Start.
	/// </summary>
	private float YaxisMin;
	private float YaxisMax;
	private float Ydefault;
	private bool moveMe;
	private bool moveDown;

	public string title;
	public string content;

	public GameObject mainMenuScreen,selectionScreen,daySelection ,CharacterFemale, CharacterFemaleSecond,Charactermale, CharactermaleSecond;
	/// <summary>
	/// Day number 1 to 8 set by the day buttons, reset to 0 on each Start.
	/// </summary>
	public static int daySelectionInt=0;
	/// <summary>
	/// Trainer index: 0 Tracy, 1 Paul, 2 Jack, 3 Marry.
	/// </summary>
	public static int characterSelection;
	public AudioClip mainBg;
	public GameObject hideInstructor;

	public UILabel[] label;
	/// <summary>
	/// Read by Intro to choose which screen to restore.
	/// </summary>
	public static int ScreenSelectionCount;
	public GameObject quitScreen;
	public GameObject characterSelectionBack,characterSelectionForword;
	void Start ()
	{
		daySelectionInt=0;
		YaxisMin = 1.5f;
		YaxisMax = 4.21f;
		Ydefault = 2.670877f;
		moveMe = false;
		// Back from the exercise scene the carousel shows the trainer that is still chosen.
		int chosen = characterSelection;
		// Replays the steps from 0. For example, chosen 2 steps 0 to 1 to 2, leaving Jack's
		// labels, model and both arrows as nextCharacter sets them.
		characterSelection = 0;
		for (int i = 0; i < chosen; i++) nextCharacter();
	
	}

	void PlayBtnPressed ()
	{
		Application.LoadLevel ("letsExercise");
		
	}
	void QuitYes()
	{
		Application.Quit ();
	


	}

	void QuitNo()
	{
		quitScreen.SetActive (false);
		mainMenuScreen.SetActive (true);
	}

	void Update()
	{


		// The renderer check limits the quit dialog to while the main menu is visible, and
		// requires a Renderer on that object.
		if (Application.platform== RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape) && mainMenuScreen.renderer.isVisible) {

			quitScreen.SetActive(true);
			mainMenuScreen.SetActive(false);
				}


		if (moveMe == true) {


			
			// Lerp moves a fraction of the remaining gap each frame, about 0.8% at 60 fps, so the
			// camera slows and never passes YaxisMax.
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(Camera.main.transform.position.y, YaxisMax, Time.deltaTime/2), Camera.main.transform.position.z);

				
			}
		if (moveDown == true) {
			
			
			Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(Camera.main.transform.position.y, YaxisMin, Time.deltaTime/2), Camera.main.transform.position.z);

						
					}
		

	}

	/// <summary>
	/// Panning continues every frame until the matching stop handler clears the flag.
	/// </summary>
	void MoveUPStart()
	{
		moveMe = true;

	}

	void MoveUPStop()
	{
		moveMe = false;
	}

	void MoveDownStart()
	{
		moveDown = true;
	}
	
	void MoveDownStop()
	{
		moveDown = false;
	}



	void RateUs()
	{ string url = "market://details?id=com.example.app";
		Application.OpenURL(url);
	}

	void ShareMe()
	{ 
		
		Share.CallShare (title, string.Empty, content);
	}

	void SelectCharacterScreen()
	{

		// A value of -1 cancels Intro's pending dialogue countdown without triggering its reset.
		Intro.timeDelayInSecond=-1f;
		// The tagged screen must be active, since FindGameObjectWithTag returns only active
		// objects.
		GameObject characterShow = GameObject.FindGameObjectWithTag("playButtonScreen");
		characterShow.gameObject.SetActive (false);

		hideInstructor.SetActive (false);

		selectionScreen.gameObject.SetActive (true);
	}

	void DaySelectionScreen()
	{
		selectionScreen.gameObject.SetActive (false);

		daySelection.gameObject.SetActive (true);
	}

	void backMainScreen()
	{
		// Steps the carousel back to trainer 0 so its labels, model and arrows match the index.
		for (int i = characterSelection; i > 0; i--) backCharacter();
		characterSelection = 0;
		hideInstructor.SetActive (true);
		mainMenuScreen.SetActive (true);

		selectionScreen.gameObject.SetActive (false);
	}
	void backCharacterScreen()
	{
		daySelection.gameObject.SetActive (false);
		
		selectionScreen.gameObject.SetActive (true);
	}


	/// <summary>
	/// Each day handler sets its exercise key and its day number, then loads the exercise scene.
	/// </summary>
	void daySectionFunctionOne()
	{
		gameController.dayInternealExerciseIndex = "arm4";
		daySelectionInt = 1;
		PlayBtnPressed ();
	}


	void daySectionFunctiontwo()
	{
		gameController.dayInternealExerciseIndex = "sholder1";

		daySelectionInt = 2;
		PlayBtnPressed ();
	}

	void daySectionFunctionThree()
	{
		gameController.dayInternealExerciseIndex = "abs";

		daySelectionInt = 3;
		PlayBtnPressed ();
	}

	void daySectionFunctionFour()
	{
		gameController.dayInternealExerciseIndex = "leg1";
		daySelectionInt = 4;
		PlayBtnPressed ();
	}

	void daySectionFunctionFive()
	{
		gameController.dayInternealExerciseIndex = "body1";
		daySelectionInt = 5;
		PlayBtnPressed ();
	}

	void daySectionFunctionSix()
	{
		gameController.dayInternealExerciseIndex = "chest";

		daySelectionInt = 6;
		PlayBtnPressed ();
	}

	void daySectionFunctionSeven()
	{
		gameController.dayInternealExerciseIndex = "weight1";

		daySelectionInt = 7;
		PlayBtnPressed ();
	}

	void daySectionFunctionEight()
	{
		gameController.dayInternealExerciseIndex = "bip1";

		daySelectionInt = 8;
		PlayBtnPressed ();
	}

	/// <summary>
	/// Steps forward from 0 to 3, swapping the previous model for the next. At 3 it does nothing,
	/// and it hides the forward arrow on reaching 3.
	/// </summary>
	void nextCharacter()
	{
		if (characterSelection == 0) {

			label[0].text="Paul";
			label[1].text="Age:60";
			label[2].text="Weight:85";
			label[3].text="Height:5'9 ";
			characterSelectionBack.SetActive(true);
			characterSelectionForword.SetActive(true);
			characterSelection=1;
		CharacterFemale.SetActive(false);
		Charactermale.SetActive(true);
				}
		else if (characterSelection == 1) {
			label[0].text="Jack";
			label[1].text="Age:35";
			label[2].text="Weight:75";
			label[3].text="Height:5'8 ";
			characterSelection=2;
		Charactermale.SetActive(false);
		CharactermaleSecond.SetActive(true);
		}
		else if (characterSelection == 2) {

			label[0].text="Marry";
			label[1].text="Age:30";
			label[2].text="Weight:55";
			label[3].text="Height:5'5 ";
			characterSelectionBack.SetActive(true);
			characterSelectionForword.SetActive(false);
			characterSelection=3;
		CharactermaleSecond.SetActive(false);
		CharacterFemaleSecond.SetActive(true);
		}
	}

	/// <summary>
	/// Mirrors nextCharacter backward. At 0 it does nothing, and it hides the back arrow on
	/// reaching 0.
	/// </summary>
	void backCharacter()
	{ if (characterSelection == 1) {
						
			label[0].text="Tracy";
			label[1].text="Age:30";
			label[2].text="Weight:55";
			label[3].text="Height:5'6 ";
						characterSelection=0;
			characterSelectionBack.SetActive(false);
			Charactermale.SetActive(false);
			CharacterFemale.SetActive(true);
				}
				else if (characterSelection == 2) {
			label[0].text="Paul";
			label[1].text="Age:60";
			label[2].text="Weight:85";
			label[3].text="Height:5'9 ";
			characterSelection=1;
				CharactermaleSecond.SetActive(false);
		Charactermale.SetActive(true);
				}
				else if(characterSelection == 3) {
			label[0].text="Jack";
			label[1].text="Age:35";
			label[2].text="Weight:75";
			label[3].text="Height:5'8 ";
			characterSelection=2;
			characterSelectionForword.SetActive(true);
			characterSelectionBack.SetActive(true);
			CharactermaleSecond.SetActive(true);
			CharacterFemaleSecond.SetActive(false);
				}
	}

	void musicOn()
	{
		audio.clip = mainBg;
		audio.loop = true;
		audio.Play ();
		}
}

/*
 * Runs the character intro scene. Start applies the saved audio setting, then restores a screen
 * from MainMenuController.ScreenSelectionCount: 0 plays the intro sequence, 1 shows the play
 * button with looping music, and 2 shows day selection with the chosen trainer. While touch is
 * enabled, Update raycasts mouse presses and matches collider names to pick a character. A pick
 * shows that character's ramp model, plays its dialogue clip once and starts a countdown. When the
 * countdown ends, resetAfterDialogues restores the scene. The countdown lives in the static
 * timeDelayInSecond, which MainMenuController also writes.
 */
using System.Collections.Generic;
using System.Collections;
using SpeechLib;
using UnityEngine;

public class Intro:MonoBehaviour
{


	
	
	

	public GameObject playButton,femalChar,instructator,intro,signalScreen,bgMusic;
	public GameObject[] characterRamp,characterEnvironment;
	public string selectedCharName;
	public bool startTouchCharacters;
	public AudioClip[] dialogus;
	/// <summary>
	/// Dialogue countdown in seconds, decremented in Update. Crossing zero triggers
	/// resetAfterDialogues once, while a negative value such as the menu's -1 cancels it with no
	/// reset.
	/// </summary>
	public static float timeDelayInSecond=0;
	/// <summary>
	/// Touch gate, cleared on each accepted hit and set again by delayInTouch one second later, so
	/// a held button cannot retrigger every frame.
	/// </summary>
	public bool count;
	public bool[] stopConversation;
	public int seclectionChar=0;
	// character 01 Girl first
	// Character 02 male
	// Character 03 male second
	// Character 04 Female Second
	
	public bool Status;
	public GameObject characterScreen,soundOnButton ,soundOffButton;
	/// <summary>
	/// Holds the inverse of the stored "Audio" preference: 0 means sound on (preference 1) and 1
	/// means muted (preference 0).
	/// </summary>
	private int soundState;
	public UISprite soundSprite;

	public bool skipIntroBool;

	public GameObject daySelectionScreen;

	void Awake ()
	{
	
	
	}
	void Start()
	{


		
		int toneState=PlayerPrefs.GetInt("Audio", 1); // Default BGM Is On
		if(toneState == 1) {
			soundSprite.spriteName="Untitled-10_07";
			
			AudioListener.volume=1;
			soundState=0;
		}
		else {
			soundSprite.spriteName="Untitled-10_15";
			
			AudioListener.volume=0;
			soundState=1;
			
		}


		
		skipIntroBool=false;


		
		///// Touch dellay




		count = true;


		//

		seclectionChar=0;

		timeDelayInSecond=0;

		startTouchCharacters = false;

		// With ScreenSelectionCount 0 no switch case matches, so nothing changes here and only the
		// intro coroutines below run.
		backToMenuScreen ();

		if (MainMenuController.ScreenSelectionCount == 0) {

			StartCoroutine (showNoIgnalScreen ());
			// The 23-second step checks skipIntroBool, so after skipIntro it does not restart the
			// play button and music a second time.
			StartCoroutine (ShowTextWriting ());
			}
	
		
	}




	void stopGameSound() {
		soundOffButton.SetActive(true);
		soundOnButton.SetActive(false);
	}
	
	void startGameSound() {
		soundOnButton.SetActive(true);
		soundOffButton.SetActive(false);
	}

	/// <summary>
	/// Toggles both the saved preference and the global listener volume. For example, soundState 1
	/// stores 1, sets volume 1 and becomes 0.
	/// </summary>
	void SoundButtonPressed() {
		if(soundState == 1) {
			soundSprite.spriteName="Untitled-10_07";
			soundState=0;
			PlayerPrefs.SetInt("Audio",1);
			
			AudioListener.volume=1;


		
		}
		else if(soundState == 0){
			soundSprite.spriteName="Untitled-10_15";

			PlayerPrefs.SetInt("Audio",0);
			AudioListener.volume=0;
			soundState=1;
			
		}
	}

	void backToMenuScreen(){

		// Case 2 shows the ramp model at characterSelection, 0 to 3, and any other count leaves
		// the scene untouched.
		switch (MainMenuController.ScreenSelectionCount) {

		case 1:
		    
			bgMusic.SetActive(true);

				audio.clip=dialogus[0];
				audio.loop = true;
				audio.Play ();

			playButton.SetActive(true);
			startTouchCharacters=true;
			break;
		case 2:
			
			instructator.gameObject.SetActive(false);
			bgMusic.SetActive(true);
			daySelectionScreen.SetActive(true);
			Debug.Log("char select"+ MainMenuController.characterSelection);

			switch (MainMenuController.characterSelection) {
			case 0:
				characterRamp[0].SetActive(true);
				break;
			case 1:
				characterRamp[1].SetActive(true);
				break;
			case 2:
				characterRamp[2].SetActive(true);
				break;
			case 3:
				characterRamp[3].SetActive(true);
				break;
			}
			break;

		}
	}


	/// <summary>
	/// The resets run first because resetRampCharacter would otherwise hide ramp 0, which is shown
	/// last. Character 2 is returned to its home pose and then hidden.
	/// </summary>
	void stopAudioPlayIsOn()
	{
		audio.Stop();

		resetEnvironmentCharacter ();
		resetRampCharacter ();


		characterEnvironment [2].transform.position = new Vector3 (0.04609172f, 0f, 2.253062f);
		characterEnvironment [2].transform.eulerAngles = new Vector3 (0,180f, 0f);
		characterEnvironment [2].gameObject.SetActive(false);


		characterRamp [0].SetActive (true);
		startTouchCharacters = false;
	}

	void startAudioPlayIsOn()
	{
		audio.loop=true;
		audio.clip= dialogus[0];
		audio.Play ();
		resetRampCharacter ();
		characterEnvironment[2].gameObject.SetActive(true);
		startTouchCharacters = true;

	}

	IEnumerator delayInTouch() {
		yield return new WaitForSeconds(1f);
		count=true;
	}



	IEnumerator showNoIgnalScreen() {
		yield return new WaitForSeconds(0f);
		intro.gameObject.SetActive(true);
		bgMusic.SetActive (true);
	}
	
	IEnumerator ShowTextWriting() {
		yield return new WaitForSeconds(23f);


		if (!skipIntroBool) {
			intro.gameObject.SetActive (false);
		
			playButton.SetActive (true);
			startTouchCharacters = true;
			audio.loop = true;
			audio.clip = dialogus [0];
			audio.Play ();
		}
	
	}


	void skipIntro()
	{
		skipIntroBool = true;
		intro.gameObject.SetActive (false);
	
		playButton.SetActive (true);
		startTouchCharacters = true;
		audio.loop = true;
		audio.clip = dialogus [0];
		audio.Play ();
	
	}




	void resetEnvironmentCharacter()
	{
		// Requires at least five entries. Index 2 is skipped because that model is moved and
		// toggled separately, and the model hidden by a selection is re-shown here.
		for (int i=0;i<=4;i++) {

			if(i!=2)
			{
			characterEnvironment[i].SetActive(true);
			}

                  }
	}


	void resetRampCharacter()
	{
		// Requires at least five entries, although only indices 0 to 3 are shown elsewhere.
		for (int i=0;i<=4;i++) {
			characterRamp[i].SetActive(false);
			
		}
	}

	/// <summary>
	/// Undoes a selection: ramps hidden, environment models back, character 2 returned to (0.046,
	/// 0, 2.253) facing 180 degrees, and looping clip 0 resumed.
	/// </summary>
	void resetAfterDialogues()
	{

	
		resetRampCharacter ();
		resetEnvironmentCharacter ();

		characterEnvironment [2].transform.position = new Vector3 (0.04609172f, 0f, 2.253062f);
		characterEnvironment [2].transform.eulerAngles = new Vector3 (0,180f, 0f);

		audio.loop=true;
		audio.clip= dialogus[0];
		audio.Play ();
		seclectionChar = 0;

		
	}

	// Update is called once per frame
	void Update () {

		// For example, 20 seconds drops by deltaTime each frame. On the first frame at or below
		// zero it resets once, and afterwards the value is not positive, so it does not repeat.
		if (timeDelayInSecond > 0) {
			timeDelayInSecond=timeDelayInSecond-Time.deltaTime;
			if(timeDelayInSecond<=0)
			{
                                     resetAfterDialogues();
			}
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		RaycastHit hit = new RaycastHit();
		
		
		// GetMouseButton is true every frame while held, so the count gate is what limits hits to
		// one per second.
		if ((Input.GetMouseButton(0)==true )&& count==true && startTouchCharacters == true) {
			
			if( Physics.Raycast(ray, out hit)){
				
				
				
				count=false;
				StartCoroutine(delayInTouch());
				// Selection depends on exact collider names, so an object with any other name is
				// ignored.
				switch (hit.collider.name) {
				// Each case shows ramp i, moves character 2 to (-2.53, 0, 0.8) at yaw 70.2 and
				// hides the clicked model. It plays dialogue i+1 and sets a countdown of 20, 22,
				// 26 or 22 seconds.
				case "Asian_Female_100":
					resetRampCharacter();
					resetEnvironmentCharacter();
					characterRamp[0].SetActive(true);
                             characterEnvironment[2].transform.position = new Vector3 (-2.53f, 0f, 0.8f);
				            characterEnvironment[2].transform.eulerAngles = new Vector3 (0f,70.2f, 0f);


                             characterEnvironment[0].SetActive(false);
					// Stopping halts the looping clip 0. PlayOneShot leaves audio.clip unchanged,
					// so resetAfterDialogues can restart it.
					audio.Stop();
					audio.PlayOneShot(dialogus[1]);
				
                            
					
					timeDelayInSecond=20f;
				 
				
					
					
					break;
				case "male character":
					resetRampCharacter();
					resetEnvironmentCharacter();
					characterRamp[1].SetActive(true);
                              characterEnvironment[2].transform.position = new Vector3 (-2.53f, 0f, 0.8f);
                              characterEnvironment[2].transform.eulerAngles = new Vector3 (0f,70.2f, 0f);

                              characterEnvironment[1].SetActive(false);

                              audio.Stop();
					audio.PlayOneShot(dialogus[2]);
				
                              
					
					timeDelayInSecond=22f;
				              
					
					
					
					break;
				case "male Charchter Rigs(Clone)":
					resetRampCharacter();
					resetEnvironmentCharacter();
					characterRamp[2].SetActive(true);
				characterEnvironment[2].transform.position = new Vector3 (-2.53f, 0f, 0.8f);
				characterEnvironment[2].transform.eulerAngles = new Vector3 (0f,70.2f, 0f);

				                 characterEnvironment[3].SetActive(false);

				      audio.Stop();
					audio.PlayOneShot(dialogus[3]);
				
                           
					
					timeDelayInSecond=26f;
				
					
					
					break;
					
				case "F-male Fabric(Clone)":
					resetRampCharacter();
					resetEnvironmentCharacter();
					characterRamp[3].SetActive(true);

                          characterEnvironment[2].transform.position = new Vector3 (-2.53f, 0f, 0.8f);
                          characterEnvironment[2].transform.eulerAngles = new Vector3 (0f,70.2f, 0f);
                          characterEnvironment[4].SetActive(false);

                        

					
                           
					audio.Stop();
					audio.PlayOneShot(dialogus[4]);
					
					timeDelayInSecond=22f;



					break;		

				
				}
			}
		}
		
		
		
	}





}

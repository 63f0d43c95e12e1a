/*
 * Runs the exercise scene's controls: it eases the main camera between two heights, pauses and
 * resumes through Time.timeScale, loads the menu scene, and switches four character Animators
 * between exercise states. Exercise handlers turn off the bool named by the static
 * gameController.dayInternealExerciseIndex, turn on a new bool, then store the new name there, so
 * that string must hold the last parameter set for the next switch to clear it. Handlers keyed on
 * MainMenuController.characterSelection touch only the animator, character and equipment pair for
 * values 0 to 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hud : MonoBehaviour
{

    /// <summary>
    /// Activated by hidePlayButton at the moment playButton is hidden.
    /// </summary>
    public GameObject pushButton;
    /// <summary>
    /// The day1, arm and shoulder handlers drive all four animators in step, while the leg, body
    /// and weight handlers pick one by characterSelection: 0 female, 1 male, 2 maleSecond, 3
    /// femaleSecond.
    /// </summary>
    public Animator female;
    public Animator femaleSecond;
    public Animator male;
    public Animator maleSecond;
    public GameObject playButton;
    /// <summary>
    /// Update reads both flags every frame in separate ifs, so when both are true the camera gets
    /// two opposing lerps in the same frame.
    /// </summary>
    private bool moveMe;
    private bool moveDown;
    /// <summary>
    /// Lerp targets for the camera's y position, set in Start; Mathf.Lerp clamps its factor, so the
    /// camera approaches them but never passes them.
    /// </summary>
    private float YaxisMin;
    private float YaxisMax;
    private float Ydefault;
    /// <summary>
    /// Equipment is paired per character: entries 2n and 2n+1 belong to characterSelection n, so
    /// selection 3 needs eight entries.
    /// </summary>
    public GameObject[] exerciseEruipment;
    /// <summary>
    /// Entry 0 is shown by showArm1Buttons and entry 1 by the shoulder button methods; hideButtons
    /// turns off every entry.
    /// </summary>
    public GameObject[] exerciseEruipmentButton;
    /// <summary>
    /// Indexed by characterSelection; RestMe moves entries 0 to 3 unconditionally, so at least four
    /// are required.
    /// </summary>
    public GameObject[] characters;
    public GameObject pauseButton;
    public GameObject pauseScreen;
    public GameObject backButton;


    /// <summary>
    /// The bounds and the default height must be assigned before resetGame runs, since it reads
    /// Ydefault; moveDown keeps its default of false.
    /// </summary>
    private void Start()
    {
        moveMe = false;
        YaxisMin = 1.5f;
        YaxisMax = 4.21f;
        // Ydefault lies between YaxisMin and YaxisMax; resetGame puts the camera there.
        Ydefault = 2.670877f;
        resetGame();
    }

    private void Update()
    {
        // The "Up" flag eases toward YaxisMax, the upper bound, as in MainMenuController.
        if (moveMe)
        {
            // Lerp with t = deltaTime / 2 closes a fraction of the remaining gap each frame: at 60
            // fps t is about 0.0083, so starting from Ydefault the 1.539 gap to YaxisMax shrinks
            // to about 0.93 after one second. While timeScale is 0, deltaTime is 0 and the camera
            // stays put.
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(Camera.main.transform.position.y, YaxisMax, Time.deltaTime / 2), Camera.main.transform.position.z);

        }
        // A separate if rather than an else, so moving down is not blocked by moveMe.
        if (moveDown)
        {
            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Lerp(Camera.main.transform.position.y, YaxisMin, Time.deltaTime / 2), Camera.main.transform.position.z);

        }
    }

 
    /// <summary>
    /// The flag stays set until MoveUPStop clears it, so the camera keeps easing upward over every
    /// frame between the two calls.
    /// </summary>
    void MoveUPStart()
    {
        moveMe = true;


    }
    void MoveUPStop()
    {
        moveMe = false;
    }
    /// <summary>
    /// Mirror of MoveUPStart toward the lower bound; MoveDownStop leaves the camera wherever it has
    /// reached, not at a bound.
    /// </summary>
    void MoveDownStart()
    {
        moveDown = true;


    }
    void MoveDownStop()
    {
        moveDown = false;
    }
    
   

    /// <summary>
    /// The selection count is assigned after the load call; static fields are not scene objects, so
    /// the value is still there for the loaded scene.
    /// </summary>
    private void playerSelectionScreen()
    {
        Application.LoadLevel("mainMenu");
        MainMenuController.ScreenSelectionCount = 2;
    }

    private void MainMenuSelectionScreen()
    {
        // Loads the scene at build index 0 and resets the character selection to 0.
        Application.LoadLevel(0);
        MainMenuController.ScreenSelectionCount = 1;
        MainMenuController.characterSelection = 0;
        // timeScale is global and survives scene loads, so restoring it here keeps the loaded
        // scene from starting frozen after SelectPauseButton set it to 0.
        Time.timeScale = 1.0f;
    }

    /// <summary>
    /// Swaps the play button for the push button and takes all four animators out of day1 at speed
    /// 0, so they stay frozen until pressButton.
    /// </summary>
    private void hidePlayButton()
    {
        playButton.SetActive(false);
        pushButton.SetActive(true);
        female.SetBool("day1", false);
        male.SetBool("day1", false);
        maleSecond.SetBool("day1", false);
        femaleSecond.SetBool("day1", false);
        // Speed 0 stops the animators from advancing, holding each one on its current frame.
        female.speed = 0;
        femaleSecond.speed = 0;
        male.speed = 0;
        maleSecond.speed = 0;
    }
    /// <summary>
    /// Sets day1 and speed 1 on all four animators; paired with pressOutButton, the animation plays
    /// only between the two calls.
    /// </summary>
    private void pressButton()
    {
        female.SetBool("day1", true);
        female.speed = 1;
        femaleSecond.SetBool("day1", true);
        femaleSecond.speed = 1;
        male.SetBool("day1", true);
        male.speed = 1;
        maleSecond.SetBool("day1", true);
        maleSecond.speed = 1;
    }

    /// <summary>
    /// Freezes the animators without clearing day1, so the next pressButton resumes from the same
    /// pose.
    /// </summary>
    private void pressOutButton()
    {
        female.speed = 0;
        femaleSecond.speed = 0;
        male.speed = 0;
        maleSecond.speed = 0;
    }

    /// <summary>
    /// Hides the pause and back buttons while the pause screen is up; timeScale 0 also halts the
    /// camera easing in Update and delays RestMe, whose WaitForSeconds counts scaled time.
    /// </summary>
    private void SelectPauseButton()
    {
        pauseScreen.gameObject.SetActive(true);
        AdsManager.Instance.ShowUnityaddAndHeyzapp();
        pauseButton.SetActive(false);
        backButton.SetActive(false);
         Time.timeScale = 0;
    }

    /// <summary>
    /// Reverses each step of SelectPauseButton, restoring timeScale to 1.
    /// </summary>
    private void SelectResumeButton()
    {
        pauseScreen.gameObject.SetActive(false);
        pauseButton.SetActive(true);
        backButton.SetActive(true);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Unlike the leg, body and weight handlers, this runs on all four animators regardless of
    /// characterSelection, after hiding the current character's weights and all equipment buttons.
    /// If the stored name is already arm1, the false-then-true pair leaves arm1 on.
    /// </summary>
    private void arm1Animation()
    {
        hideWeightEquipment();
        hideButtons();
        // Clears whatever parameter the last handler stored, so each animator keeps only one
        // exercise bool true.
        female.SetBool(""+gameController.dayInternealExerciseIndex, false);
        femaleSecond.SetBool(""+gameController.dayInternealExerciseIndex, false);
        male.SetBool(""+gameController.dayInternealExerciseIndex, false);
        maleSecond.SetBool(""+gameController.dayInternealExerciseIndex, false);
        femaleSecond.SetBool("arm1", true);
        female.SetBool("arm1", true);
        male.SetBool("arm1", true);
        maleSecond.SetBool("arm1", true);
        // Stored so the next handler can clear arm1.
        gameController.dayInternealExerciseIndex = "arm1";
    }
    /// <summary>
    /// Same sequence as arm1Animation, using the arm4 parameter.
    /// </summary>
    private void arm4Animation()
    {
        hideWeightEquipment();
        hideButtons();
        femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        female.SetBool("" + gameController.dayInternealExerciseIndex, false);
        male.SetBool("" + gameController.dayInternealExerciseIndex, false);
        maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        femaleSecond.SetBool("arm4", true);
        female.SetBool("arm4", true);
        male.SetBool("arm4", true);
        maleSecond.SetBool("arm4", true);
        gameController.dayInternealExerciseIndex = "arm4";
    }
    private void leg1Animation()
    {
        
    }

    /// <summary>
    /// Same clear-then-set sequence on all four animators as the arm handlers, but equipment and
    /// buttons are left as they are.
    /// </summary>
    private void sholderAnimation1()
    {
       
        female.SetBool("" + gameController.dayInternealExerciseIndex, false);
        femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        male.SetBool("" + gameController.dayInternealExerciseIndex, false);
        maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        female.SetBool("sholder1", true);
        femaleSecond.SetBool("sholder1", true);
        male.SetBool("sholder1", true);
        maleSecond.SetBool("sholder1", true);
        gameController.dayInternealExerciseIndex = "sholder1";
    }
    /// <summary>
    /// Identical to sholderAnimation1 except for the sholder2 parameter.
    /// </summary>
    private void sholderAnimation2()
    {
        
        female.SetBool("" + gameController.dayInternealExerciseIndex, false);
        femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        male.SetBool("" + gameController.dayInternealExerciseIndex, false);
        maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
        female.SetBool("sholder2", true);
        femaleSecond.SetBool("sholder2", true);
        male.SetBool("sholder2", true);
        maleSecond.SetBool("sholder2", true);
        gameController.dayInternealExerciseIndex = "sholder2";
    }
    /// <summary>
    /// Only the selected character's animator changes. For a selection outside 0 to 3 no bool is
    /// set, yet leg1 is still stored, so the next handler clears a parameter that was never turned
    /// on.
    /// </summary>
    private void leg1AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {
            
        
            case 0:
             
                // RestMe is started first but waits 0.25 seconds, so it runs after this switch and
                // then moves all four characters to the same spot.
                StartCoroutine(RestMe());
                // These coordinates are repeated in RestMe and in every leg, body and weight case;
                // changing one without the others makes characters jump after 0.25 seconds.
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("leg1", true);
         
                break;

                case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("leg1", true);
                break;

                case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("leg1", true);
                break;
                case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("leg1", true);
                break;


        }
        // Set after the switch, whichever case ran.
        gameController.dayInternealExerciseIndex = "leg1";
    }

    /// <summary>
    /// Same per-character pattern as leg1AminationButtons, using the leg2 parameter.
    /// </summary>
    private void leg2AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("leg2", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("leg2", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("leg2", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("leg2", true);
                break;
        }
        
        gameController.dayInternealExerciseIndex ="leg2";
    }
    /// <summary>
    /// Waits 0.25 seconds of scaled time, then snaps all four characters to the shared position;
    /// timeScale 0 stops the wait from counting down.
    /// </summary>
    IEnumerator RestMe()
    {
        Debug.Log("reset done");
        
        yield return new WaitForSeconds(0.25f);
        
        // The loop bound is a fixed 4 rather than characters.Length, so an array with fewer
        // entries throws an index exception here.
        for (int i = 0; i < 4; i++)
        {
            characters[i].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
        }
    }
    /// <summary>
    /// Follows the leg handlers' pattern with the body1 parameter; each press starts its own
    /// RestMe, and several can be waiting at once.
    /// </summary>
    private void body1AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body1", true);
                break;
            case 1:

                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body1", true);
                break;
            case 2:

                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body1", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body1", true);
                break;
        }
        Debug.Log("done");
        gameController.dayInternealExerciseIndex = "body1";
    }
    /// <summary>
    /// body2 variant of the same per-character switch.
    /// </summary>
    private void body2AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body2", true);
                break;
            case 1:

                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body2", true);
                break;
            case 2:

                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body2", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body2", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "body2";
    }
    /// <summary>
    /// body3 variant; the stored index becomes body3 even when no case matches.
    /// </summary>
    private void body3AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body3", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body3", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body3", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body3", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "body3";
    }
    /// <summary>
    /// body4 variant of the per-character switch.
    /// </summary>
    private void body4AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body4", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body4", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body4", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body4", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "body4";
    }
    /// <summary>
    /// body5 variant of the per-character switch.
    /// </summary>
    private void body5AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body5", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body5", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body5", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body5", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "body5";
    }
    /// <summary>
    /// body6 variant of the per-character switch.
    /// </summary>
    private void body6AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("body6", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("body6", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("body6", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("body6", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "body6";
    }
    /// <summary>
    /// Sets the weight1 parameter, not one named heavy; storing weight1 lets the next handler clear
    /// the matching bool.
    /// </summary>
    private void heavy1AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("weight1", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("weight1", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("weight1", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("weight1", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "weight1";
    }

    /// <summary>
    /// Same as heavy1AminationButtons, using weight2.
    /// </summary>
    private void heavy2AminationButtons()
    {
        switch (MainMenuController.characterSelection)
        {

            case 0:
                StartCoroutine(RestMe());
                characters[0].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                female.SetBool("" + gameController.dayInternealExerciseIndex, false);
                female.SetBool("weight2", true);
                break;
            case 1:
                StartCoroutine(RestMe());
                characters[1].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                male.SetBool("" + gameController.dayInternealExerciseIndex, false);
                male.SetBool("weight2", true);
                break;
            case 2:
                StartCoroutine(RestMe());
                characters[2].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                maleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                maleSecond.SetBool("weight2", true);
                break;
            case 3:
                StartCoroutine(RestMe());
                characters[3].transform.position = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
                femaleSecond.SetBool("" + gameController.dayInternealExerciseIndex, false);
                femaleSecond.SetBool("weight2", true);
                break;
        }
        gameController.dayInternealExerciseIndex = "weight2";
    }


    /// <summary>
    /// Shows equipment button 0 without hiding the others.
    /// </summary>
    private void showArm1Buttons()
    {
        exerciseEruipmentButton[0].SetActive(true);
    }
    /// <summary>
    /// Shows equipment button 1, the same entry that showSholder2Button shows and
    /// hideSholder2Button hides.
    /// </summary>
    private void showSholderButtons()
    {
        exerciseEruipmentButton[1].SetActive(true);
    }
    private void showAbsButtons()
    {
    }

    /// <summary>
    /// Loops over the whole array, so it covers however many buttons are assigned.
    /// </summary>
    private void hideButtons()
    {
        for (int i = 0; i < exerciseEruipmentButton.Length; i++)
        {
            exerciseEruipmentButton[i].SetActive(false);
        }
    }


    /// <summary>
    /// Shows the pair for the current selection; selection 2, for example, activates entries 4 and
    /// 5. Pairs shown earlier stay active, and a selection outside 0 to 3 shows nothing.
    /// </summary>
    private void showArm1Weight()
    {
        Debug.Log("caher" + MainMenuController.characterSelection);
        switch (MainMenuController.characterSelection)
        {

            case 0:
                exerciseEruipment[0].SetActive(true);
                exerciseEruipment[1].SetActive(true);
                
                break;
            case 1:
                exerciseEruipment[2].SetActive(true);
                exerciseEruipment[3].SetActive(true);
               
                break;
            case 2:
                exerciseEruipment[4].SetActive(true);
                exerciseEruipment[5].SetActive(true);
               
                break;
            case 3:
                exerciseEruipment[6].SetActive(true);
                exerciseEruipment[7].SetActive(true);
               
                break;

        }



        
    }
    /// <summary>
    /// Hides only the current selection's pair; a pair shown under an earlier selection stays
    /// visible if the selection changed in between.
    /// </summary>
    private void hideWeightEquipment()
    {
        switch (MainMenuController.characterSelection)
        {


            case 0:
                exerciseEruipment[0].SetActive(false);
                exerciseEruipment[1].SetActive(false);
                break;



            case 1:
                exerciseEruipment[2].SetActive(false);
                exerciseEruipment[3].SetActive(false);
                break;
            case 2:
                exerciseEruipment[4].SetActive(false);
                exerciseEruipment[5].SetActive(false);
                break;
            case 3:
                exerciseEruipment[6].SetActive(false);
                exerciseEruipment[7].SetActive(false);
                break;
        }


        Debug.Log("Remove done");
    }
    private void showSholder2Button()
    {
        exerciseEruipmentButton[1].SetActive(true);
        
    }

    /// <summary>
    /// Also hides the button shown by showSholderButtons, since both use entry 1.
    /// </summary>
    private void hideSholder2Button()
    {
        exerciseEruipmentButton[1].SetActive(false);

    }









    /// <summary>
    /// Moves only y to Ydefault and keeps x and z; moveMe and moveDown are not cleared, so an
    /// active flag pulls the camera away again on the next frame.
    /// </summary>
    private void resetGame()
    {
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Ydefault, Camera.main.transform.position.z);
    }

}

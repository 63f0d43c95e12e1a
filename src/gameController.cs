/*
 * Sets up one workout scene from choices made before it loads: it restores the saved audio volume
 * and shows one of four character models chosen by MainMenuController.characterSelection. It then
 * calls resetGame, which uses MainMenuController.daySelectionInt to turn on the day's training
 * object and the matching "dayN" bool on all four animators. For some days it also publishes an
 * exercise key through a static string, and day 3 repositions the models in two steps.
 */
using UnityEngine;
using System.Collections;

public class gameController : MonoBehaviour
{
    /// <summary>
    /// Start activates only one of these models; nothing here deactivates the others.
    /// </summary>
    public GameObject characterFemale, characterFemaleSecond, charactermale, charactermaleSecond;
    /// <summary>
    /// Every day case sets the same bool on all four animators, so whichever model is visible plays
    /// that day's animation.
    /// </summary>
    public Animator character, characterFemaleeSecond, characterMale, characterMaleSecond;
    public GameObject playButton;
    /// <summary>
    /// Indexed by day minus one (day 1 uses element 0), so eight entries are needed for days 1 to
    /// 8.
    /// </summary>
    public GameObject[] trainingdays;
    /// <summary>
    /// Static, so it is shared by every instance and outlives this object; only days 1, 4, 5 and 8
    /// assign it here, and other days keep whatever value it last held.
    /// </summary>
    public static string  dayInternealExerciseIndex;
    /// <summary>
    /// showDumBells and hideDumBells touch exactly the first eight entries, so the array must hold
    /// at least eight.
    /// </summary>
    public GameObject[] weightPlayerWise;

    public GameObject panelOfButtons;
    // Use this for initialization
    void Start()
    {
        // The stored int becomes the float volume: the default 1 plays at full volume and a stored
        // 0 mutes all audio.
        AudioListener.volume = PlayerPrefs.GetInt("Audio", 1);
        // Selections 0, 1 and 2 pick a specific model; any other value falls through to
        // characterFemaleSecond.
        if (MainMenuController.characterSelection == 0)
        {
            characterFemale.SetActive(true);
        } else if (MainMenuController.characterSelection == 1)
        {
            charactermale.SetActive(true);
        }
        else if (MainMenuController.characterSelection == 2)
        {
            charactermaleSecond.SetActive(true);
        }
        else
        {
            characterFemaleSecond.SetActive(true);
        }
        Debug.Log(MainMenuController.daySelectionInt);
        resetGame();
        StartCoroutine(Example());
     
    }

    // Update is called once per frame
    void Update()
    {
    }
    IEnumerator Example()
    {
        Debug.Log(Time.time);
        yield return new WaitForSeconds(8);
      
    }
    void showDumBells()
    {
        for (int i = 0; i < 8; i++)
        {
            weightPlayerWise[i].SetActive(true);
        }
    }
    void hideDumBells()
    {
        for (int i = 0; i < 8; i++)
        {
            weightPlayerWise[i].SetActive(false);
        }
    }

    /// <summary>
    /// Stops the legacy Animation component on each animator's GameObject; the Animator bools stay
    /// as they are.
    /// </summary>
    void stopAnimation()
    {
        character.animation.Stop();
        characterFemaleeSecond.animation.Stop();
        characterMale.animation.Stop();
        characterMaleSecond.animation.Stop();
    }

    /// <summary>
    /// For day 3: waits 0.22 seconds, then places all four models at the position resetGame already
    /// gave characterFemale immediately.
    /// </summary>
    IEnumerator changePlaceAbsAnimation()
    {
        yield return new WaitForSeconds(0.22f);
        characterFemale.transform.position = new Vector3(0.0f, 0.05504919f, 0.94f);
        characterFemaleSecond.transform.position = new Vector3(0.0f, 0.05504919f, 0.94f);
        charactermale.transform.position = new Vector3(0.0f, 0.05504919f, 0.94f);
        charactermaleSecond.transform.position = new Vector3(0.0f, 0.05504919f, 0.94f);
        Debug.Log("abs done");
    }
    void resetGame()
    {
        // Values outside 1 to 8 match no case and change nothing; each case only sets its bool to
        // true, so a second call with another day leaves both bools set.
        switch (MainMenuController.daySelectionInt)
        {
            case 1:
                showDumBells();
                trainingdays[0].SetActive(true);
                character.SetBool("day1", true);
                characterFemaleeSecond.SetBool("day1", true);
                characterMale.SetBool("day1", true);
                characterMaleSecond.SetBool("day1", true);
                dayInternealExerciseIndex = "arm4";
                break;
            case 2:
                showDumBells();
                trainingdays[1].SetActive(true);
                character.SetBool("day2", true);
                characterFemaleeSecond.SetBool("day2", true);
                characterMale.SetBool("day2", true);
                characterMaleSecond.SetBool("day2", true);
                break;
            case 3:
                // Only the female model moves now; the other three follow after the delay in the
                // coroutine started below.
                characterFemale.transform.position = new Vector3(0, 0.05504919f, 0.94f);
                trainingdays[2].SetActive(true);
                character.SetBool("day3", true);
                characterFemaleeSecond.SetBool("day3", true);
                characterMale.SetBool("day3", true);
                characterMaleSecond.SetBool("day3", true);
                StartCoroutine(changePlaceAbsAnimation());
                break;
            case 4:
                trainingdays[3].SetActive(true);
                character.SetBool("day4", true);
                characterFemaleeSecond.SetBool("day4", true);
                characterMale.SetBool("day4", true);
                characterMaleSecond.SetBool("day4", true);
                dayInternealExerciseIndex = "leg1";
                break;
            case 5:
                // Day 5 is the only case that shows the button panel.
                panelOfButtons.SetActive(true);
                trainingdays[4].SetActive(true);
                character.SetBool("day5", true);
                characterFemaleeSecond.SetBool("day5", true);
                characterMale.SetBool("day5", true);
                characterMaleSecond.SetBool("day5", true);
                dayInternealExerciseIndex = "body1";
                break;
            case 6:
                trainingdays[5].SetActive(true);
                character.SetBool("day6", true);
                characterFemaleeSecond.SetBool("day6", true);
                characterMale.SetBool("day6", true);
                characterMaleSecond.SetBool("day6", true);
                break;
            case 7:
                trainingdays[6].SetActive(true);
                character.SetBool("day7", true);
                characterFemaleeSecond.SetBool("day7", true);
                characterMale.SetBool("day7", true);
                characterMaleSecond.SetBool("day7", true);
                break;
            case 8:
                trainingdays[7].SetActive(true);
                character.SetBool("day8", true);
                characterFemaleeSecond.SetBool("day8", true);
                characterMale.SetBool("day8", true);
                characterMaleSecond.SetBool("day8", true);
                dayInternealExerciseIndex = "weight1";
                break;
        }
    }
}

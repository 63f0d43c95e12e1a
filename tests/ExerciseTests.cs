/*
 * Plays the exercise scene through Game: Exercise restarts the main menu, clicks nextCharacter
 * once per trainer index, then picks the day. Run sends the commands. Each is a click on a handler
 * by name, a wait in seconds, a swipe, pinch or tap. Shown is true only for objects active in the
 * hierarchy. Animators come from the Hud in the order female, male, maleSecond, femaleSecond, so
 * the trainer index chosen in Exercise is also the index into Animators and, in these tests, into
 * Characters.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class ExerciseTests
{
	/// <summary>
	/// Assert.Equal on a Vector3 has no tolerance, so these spots must match the positions the
	/// scene computes to the last float digit. ExerciseSpot is where characters stand for an
	/// exercise, and AbsSpot is where day three starts them.
	/// </summary>
	static readonly Vector3 ExerciseSpot = new Vector3(0.00004527484f, -0.0782690074f, 2.349997f);
	static readonly Vector3 AbsSpot = new Vector3(0, 0.05504919f, 0.94f);

	[Fact]
	public void TheChosenTrainerShowsAndDayThreeMovesEveryoneToTheAbsSpot()
	{
		// Trainer 3 takes three nextCharacter clicks and is the femaleSecond model. Characters[0]
		// is already at AbsSpot while Characters[3] still waits at ExerciseSpot until about a
		// quarter second has passed.
		Exercise("Three", 3);
		Assert.True(Shown("characterFemaleSecond"));
		Assert.False(Shown("characterFemale") || Shown("characterMale") || Shown("characterMaleSecond"));
		Assert.Equal(AbsSpot, Characters[0].transform.position);
		Assert.Equal(ExerciseSpot, Characters[3].transform.position);
		Run("wait 0.25");
		Assert.All(Characters, c => Assert.Equal(AbsSpot, c.transform.position));
		// The third argument is the number of decimal places compared.
		Assert.Equal(2.670877f, At("Main Camera").y, 3);
	}

	[Fact]
	public void DumbbellsAndStopAnimation()
	{
		Exercise("Four");
		Run("click showDumBells");
		Assert.True(Shown("weightPlayerWise0") && Shown("weightPlayerWise7"));
		Run("click hideDumBells", "click stopAnimation");
		Assert.False(Shown("weightPlayerWise0") || Shown("weightPlayerWise7"));
		Assert.All(Characters, c => Assert.False(c.GetComponent<Animation>().isPlaying));
	}

	[Fact]
	public void PlayHoldAndRelease()
	{
		Exercise("One");
		Run("click hidePlayButton");
		Assert.True(Shown("pushButton") && !Shown("playButton"));
		// hidePlayButton only swaps the buttons: no animator has day1 set or is moving until
		// pressButton. Releasing sets the speed back to 0.
		Assert.All(Animators, a => Assert.True(!a.GetBool("day1") && a.speed == 0));
		Run("click pressButton");
		Assert.All(Animators, a => Assert.True(a.GetBool("day1") && a.speed == 1));
		Run("click pressOutButton");
		Assert.All(Animators, a => Assert.Equal(0, a.speed));
	}

	[Fact]
	public void PauseShowsAnAdAndFreezesTimeSoAPendingResetWaits()
	{
		Exercise("Three", 1);
		// After 0.3 s everyone is at AbsSpot. The leg exercise snaps trainer 1 to ExerciseSpot and
		// leaves a delayed move pending for the others, which the pause is expected to hold.
		Run("wait 0.3", "click leg1AminationButtons", "click SelectPauseButton");
		Assert.Equal("Heyzap interstitial", HZInterstitialAd.shown);
		Assert.True(Shown("pauseScreen"));
		Assert.False(Shown("pauseButton") || Shown("backButton"));
		Assert.Equal(0, Time.timeScale);
		// WaitForSeconds runs in scaled time, so with timeScale at 0 a full second passes and
		// Characters[0] has still not moved.
		Run("wait 1");
		Assert.Equal(AbsSpot, Characters[0].transform.position);
		Run("click SelectResumeButton", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("pauseButton") && Shown("backButton") && !Shown("pauseScreen"));
		Assert.All(Characters, c => Assert.Equal(ExerciseSpot, c.transform.position));

		// With the Unity ad marked ready, pausing shows that video instead of Heyzap. Ready is
		// reset at once because the flag is static and would change what later tests see.
		Advertisement.ready = true;
		Run("click SelectPauseButton");
		Advertisement.ready = false;
		Assert.Equal("Unity Ads video", Advertisement.shown);
	}

	[Fact]
	public void AllCharacterExercisesReplaceThePreviousOneOnEveryAnimator()
	{
		Exercise("One");
		Run("click showArm1Weight", "click showArm1Buttons", "click showSholderButtons", "click arm1Animation");
		Assert.All(Animators, a => Assert.True(a.GetBool("arm1") && !a.GetBool("arm4")));
		Assert.False(Shown("exerciseEruipment0") || Shown("exerciseEruipmentButton0") || Shown("exerciseEruipmentButton1"));
		// Each handler must set its own bool and clear the one set before it, starting from arm1.
		// The lambdas run inside Assert.All before previous is updated, so they see this
		// iteration's values.
		string[] handlers = { "sholderAnimation1", "sholderAnimation2", "arm4Animation" };
		string[] bools = { "sholder1", "sholder2", "arm4" };
		string previous = "arm1";
		for (int i = 0; i < handlers.Length; i++)
		{
			Run("click " + handlers[i]);
			Assert.All(Animators, a => Assert.True(a.GetBool(bools[i]) && !a.GetBool(previous)));
			previous = bools[i];
		}
	}

	[Fact]
	public void SelectedCharacterExercisesSnapOnlyThatCharacterAndReplaceItsBool()
	{
		// Handlers and bools are paired by index: heavy1 and heavy2 set weight1 and weight2. The
		// handler called is the name plus "AminationButtons".
		string[] handlers = { "leg1", "leg2", "body1", "body2", "body3", "body4", "body5", "body6", "heavy1", "heavy2" };
		string[] bools = { "leg1", "leg2", "body1", "body2", "body3", "body4", "body5", "body6", "weight1", "weight2" };
		Exercise("Three", 2);
		Run("wait 0.3");
		string previous = "abs";
		// Seeding abs on trainer 2 lets the first step check that leg1 clears a bool set before
		// the loop.
		Animators[2].SetBool(previous, true);
		for (int i = 0; i < handlers.Length; i++)
		{
			Run("click " + handlers[i] + "AminationButtons");
			Assert.Equal(ExerciseSpot, Characters[2].transform.position);
			Assert.True(Animators[2].GetBool(bools[i]) && !Animators[2].GetBool(previous));
			Assert.False(Animators[0].GetBool(bools[i]) || Animators[1].GetBool(bools[i]) || Animators[3].GetBool(bools[i]));
			previous = bools[i];
		}
		// The other characters still stand at AbsSpot after the loop and reach ExerciseSpot only
		// after the pending delay.
		Assert.Equal(AbsSpot, Characters[0].transform.position);
		Run("wait 0.3");
		Assert.Equal(ExerciseSpot, Characters[0].transform.position);
	}

	[Fact]
	public void EachTrainerGetsItsOwnExerciseAnimatorAndWeightPair()
	{
		for (int trainer = 0; trainer < 4; trainer++)
		{
			Exercise("Five", trainer);
			Run("click body2AminationButtons", "click showArm1Weight");
			for (int i = 0; i < 4; i++) Assert.Equal(i == trainer, Animators[i].GetBool("body2"));
			// Trainer t owns equipment objects 2t and 2t + 1. For trainer 2, i / 2 == 2 holds only
			// for exerciseEruipment4 and 5.
			for (int i = 0; i < 8; i++) Assert.Equal(i / 2 == trainer, Shown("exerciseEruipment" + i));
			Run("click hideWeightEquipment");
			Assert.False(Shown("exerciseEruipment" + 2 * trainer) || Shown("exerciseEruipment" + (2 * trainer + 1)));
		}
	}

	[Fact]
	public void ExerciseButtonsShowAndHide()
	{
		// The day's handler suffix is lowercase for day two.
		Exercise("two");
		Run("click showArm1Buttons", "click showSholder2Button");
		Assert.True(Shown("exerciseEruipmentButton0") && Shown("exerciseEruipmentButton1"));
		Run("click hideSholder2Button");
		Assert.False(Shown("exerciseEruipmentButton1"));
		Run("click showSholderButtons");
		Assert.True(Shown("exerciseEruipmentButton1"));
	}

	[Fact]
	public void CameraPanEasesUpTowardTheTopAndDownTowardTheBottom()
	{
		Exercise("Six");
		Run("click MoveUPStart", "wait 1", "click MoveUPStop");
		Assert.InRange(At("Main Camera").y, 3.2f, 4.21f);
		Run("click MoveDownStart", "wait 5", "click MoveDownStop");
		Assert.InRange(At("Main Camera").y, 1.5f, 2.2f);
	}

	/// <summary>
	/// Returns degrees per second of camera yaw over one frame. Adding 540 before the modulo and
	/// subtracting 180 wraps the change into -180 up to 180. For example, 359 to 1 gives (1 - 359 +
	/// 540) % 360 - 180 = 2, not -358.
	/// </summary>
	static float OrbitRate()
	{
		float before = GameObject.Find("Main Camera").transform.eulerAngles.y;
		Engine.Frame();
		float turned = (GameObject.Find("Main Camera").transform.eulerAngles.y - before + 540) % 360 - 180;
		return turned / Engine.frameTime;
	}

	[Fact]
	public void SwipeSetsTheOrbitSpeedCappedAtFiftyThatDecaysToFive()
	{
		Exercise("Seven");
		// A leftward 300-pixel swipe is expected to orbit at the cap of 50 in the negative
		// direction. After five seconds it has decayed to about 5. The -12, -16 swipe has length
		// 20, and the expected rate of 19 to 20 is positive.
		Run("swipe 300 0");
		Assert.InRange(OrbitRate(), -50f, -49f);
		Run("wait 5");
		Assert.InRange(OrbitRate(), -5f, -4.6f);
		Run("swipe -12 -16");
		Assert.InRange(OrbitRate(), 19f, 20f);
	}

	[Fact]
	public void PinchZoomsWithinTwentyToSixtyAndShowsTheZoomButtonsBelowThirtyThree()
	{
		Exercise("Eight");
		Camera camera = Get<Camera>("Main Camera");
		// Two pinches out reach 40 and three more stop at 20, the lower bound. Five pinches in
		// stop at 60.
		Run("pinch out", "pinch out");
		Assert.Equal(40, camera.fieldOfView);
		Assert.False(Shown("zoomIn"));
		Run("pinch out", "pinch out", "pinch out");
		Assert.Equal(20, camera.fieldOfView);
		Assert.True(Shown("zoomIn") && Shown("zoomOut"));
		Run("click MoveUPStart", "wait 1", "click MoveUPStop");
		Run("pinch in", "pinch in", "pinch in", "pinch in", "pinch in");
		Assert.Equal(60, camera.fieldOfView);
		Assert.False(Shown("zoomIn") || Shown("zoomOut"));
		// Zooming back to 60 is expected to put the camera at the same height it had on entering
		// the scene, undoing the pan up.
		Assert.Equal(2.670877f, At("Main Camera").y, 3);
	}

	[Fact]
	public void SwipeTurnsTheRampModelsWithinTheirBounds()
	{
		Fresh();
		// On the main menu, swipes turn the presented ramp model. A leftward swipe stops
		// characterRamp0 at 16 degrees and a rightward one brings it back to 0. characterRamp3
		// starts at 200 and a rightward swipe stops it at 160.
		Run("click skipIntro", "click stopAudioPlayIsOn", "swipe -200 0", "wait 3");
		Assert.Equal(16f, GameObject.Find("characterRamp0").transform.eulerAngles.y, 1);
		Run("swipe 200 0", "wait 3");
		Assert.Equal(0f, GameObject.Find("characterRamp0").transform.eulerAngles.y, 1);
		// The one-second wait lets the next trainee tap count, since taps less than a second apart
		// are ignored.
		Run("click startAudioPlayIsOn", "wait 1", "tap F-male Fabric(Clone)", "wait 3");
		Assert.Equal(200f, GameObject.Find("characterRamp3").transform.eulerAngles.y, 1);
		Run("swipe 200 0", "wait 3");
		Assert.Equal(160f, GameObject.Find("characterRamp3").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void TheSpecialCameraCirclesTheCharacterInWireframe()
	{
		Exercise("One");
		Transform special = GameObject.Find("specialCamera").transform;
		// One second later the special camera is 10 degrees further round at the same distance
		// from the character. Only the special camera drew in wireframe, and GL.wireframe is off
		// again afterwards.
		float yaw = special.eulerAngles.y, distance = Vector3.Distance(special.position, At("characterFemale"));
		Run("wait 1");
		Assert.Equal(yaw + 10, special.eulerAngles.y, 1);
		Assert.Equal(distance, Vector3.Distance(special.position, At("characterFemale")), 3);
		Assert.True(special.GetComponent<Camera>().drewWireframe);
		Assert.False(Get<Camera>("Main Camera").drewWireframe || GL.wireframe);
	}
}

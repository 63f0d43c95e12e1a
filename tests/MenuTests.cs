/*
 * Plays the main menu through Game and checks what each step shows, plays and stores. Fresh resets
 * the static selection state, time scale and the saved audio setting before each scene start. Many
 * assertions rely on Shown being false for inactive objects. They also rely on waits advancing the
 * coroutines that hide the intro and end a trainer's presentation.
 */
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void IntroShowsForTwentyThreeSecondsThenThePlayButtonAndDialogueLoop()
	{
		Fresh();
		Assert.True(Shown("intro") && Shown("bgMusic"));
		// 22.9 s is just short of the 23 s intro and the next 0.1 s crosses it, pinning the timer
		// to that boundary.
		Run("wait 22.9");
		Assert.True(Shown("intro"));
		Assert.False(Shown("playButton"));
		Run("wait 0.1");
		Assert.False(Shown("intro"));
		Assert.True(Shown("playButton"));
		AudioSource audio = Get<AudioSource>("Intro");
		Assert.True(audio.isPlaying && audio.loop);
		Assert.Equal("dialogue0", audio.clip.name);
	}

	[Fact]
	public void SkipIntroShowsThePlayButtonAtOnceAndThePendingTimerDoesNothing()
	{
		Fresh();
		Run("click skipIntro");
		Assert.False(Shown("intro"));
		Assert.True(Shown("playButton"));
		Assert.True(Get<AudioSource>("Intro").isPlaying);
		// The intro's timer is still pending after skipIntro. The 24-second wait lets it run out
		// and checks that it does not restart the audio that stopAudioPlayIsOn stopped.
		Run("click stopAudioPlayIsOn", "wait 24");
		Assert.False(Get<AudioSource>("Intro").isPlaying);
	}

	[Fact]
	public void SoundButtonFlipsSpriteVolumeAndSettingWhichTheNextStartHonours()
	{
		Fresh();
		Run("click SoundButtonPressed");
		Assert.Equal("Untitled-10_15", Get<UISprite>("soundSprite").spriteName);
		Assert.Equal(0, AudioListener.volume);
		// Forcing the volume back to 1 shows that the next scene start reads the stored setting
		// and mutes again, rather than keeping the listener's current volume.
		AudioListener.volume = 1;
		Host.Start("letsExercise");
		Assert.Equal(0, AudioListener.volume);
		Host.Start("mainMenu");
		Assert.Equal("Untitled-10_15", Get<UISprite>("soundSprite").spriteName);
		Assert.Equal(0, AudioListener.volume);
		Run("click SoundButtonPressed");
		Assert.Equal("Untitled-10_07", Get<UISprite>("soundSprite").spriteName);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Audio", 0));

		Run("click stopGameSound");
		Assert.True(Shown("soundOffButton") && !Shown("soundOnButton"));
		Run("click startGameSound");
		Assert.True(Shown("soundOnButton") && !Shown("soundOffButton"));
	}

	[Fact]
	public void TappingATraineePresentsThatTrainerUntilItsClipEnds()
	{
		Fresh();
		// The trainer is presented for about 22 s: still shown at 21.9 s, gone by 22.1 s. The
		// instructor is then moved back to its menu position and the intro audio resumes.
		Run("click skipIntro", "tap male character");
		Assert.True(Shown("characterRamp1"));
		Assert.False(Shown("male character"));
		Assert.Equal(new Vector3(-2.53f, 0f, 0.8f), At("instructor"));
		Assert.Equal("dialogue2", Get<AudioSource>("Intro").oneShot.name);
		Run("wait 21.9");
		Assert.True(Shown("characterRamp1"));
		Run("wait 0.2");
		Assert.False(Shown("characterRamp1"));
		Assert.True(Shown("male character"));
		Assert.Equal(new Vector3(0.04609172f, 0f, 2.253062f), At("instructor"));
		Assert.True(Get<AudioSource>("Intro").isPlaying);
	}

	[Fact]
	public void TraineeTapsWaitForThePlayButtonAndTakeOnePickASecond()
	{
		Fresh();
		// A trainee tap before skipIntro does nothing, and tapping the instructor creates no
		// active ramp object at all.
		Run("tap Asian_Female_100");
		Assert.False(Shown("characterRamp0"));
		Run("click skipIntro", "tap instructor");
		Assert.DoesNotContain(Object.FindObjectsOfType<Transform>(), t => t.name.StartsWith("characterRamp"));
		// A second trainee tap within a second is ignored, so the first pick stays. After a
		// one-second wait the next tap replaces it and the first trainee reappears.
		Run("tap Asian_Female_100", "tap F-male Fabric(Clone)");
		Assert.True(Shown("characterRamp0"));
		Assert.False(Shown("characterRamp3"));
		Run("wait 1", "tap F-male Fabric(Clone)");
		Assert.True(Shown("characterRamp3") && Shown("Asian_Female_100"));
		Assert.False(Shown("characterRamp0"));
	}

	[Fact]
	public void StopAndStartAudioPlayIsOn()
	{
		Fresh();
		Run("click skipIntro", "click stopAudioPlayIsOn");
		Assert.False(Get<AudioSource>("Intro").isPlaying);
		Assert.True(Shown("characterRamp0"));
		Assert.False(Shown("instructor"));
		// While the intro audio is stopped, trainee taps present nobody.
		Run("wait 1", "tap male character");
		Assert.False(Shown("characterRamp1"));
		Run("click startAudioPlayIsOn");
		Assert.True(Get<AudioSource>("Intro").isPlaying);
		Assert.True(Shown("instructor"));
		Assert.False(Shown("characterRamp0"));
	}

	[Fact]
	public void ScreensSwitchAndTheCharacterScreenCancelsAPendingTrainerReset()
	{
		Fresh();
		Run("click skipIntro", "tap F-male Fabric(Clone)", "click SelectCharacterScreen");
		Assert.True(Shown("selectionScreen"));
		Assert.False(Shown("playButton") || Shown("instructor"));
		// The wait is longer than a presentation, yet characterRamp3 stays, so opening the
		// character screen must have cancelled the pending reset.
		Run("wait 30");
		Assert.True(Shown("characterRamp3"));
		Run("click DaySelectionScreen");
		Assert.True(Shown("daySelectionScreen") && !Shown("selectionScreen"));
		Run("click backCharacterScreen");
		Assert.True(Shown("selectionScreen") && !Shown("daySelectionScreen"));
		// backMainScreen sets the selection back to 0 even after nextCharacter, so reopening the
		// screen shows the first trainer.
		Run("click nextCharacter", "click backMainScreen");
		Assert.Equal(0, MainMenuController.characterSelection);
		Assert.True(Shown("playButton") && Shown("instructor"));
		Assert.False(Shown("selectionScreen"));
		Run("click SelectCharacterScreen");
		Assert.Equal("Tracy", Get<UILabel>("label0").text);
		Assert.True(Shown("CharacterFemale") && !Shown("Charactermale") && !Shown("characterSelectionBack"));
	}

	[Fact]
	public void CarouselStepsThroughTheFourTrainersAndStopsAtBothEnds()
	{
		Fresh();
		// backCharacter at index 0 does nothing. The back and forward arrows hide at the two ends.
		Run("click skipIntro", "click SelectCharacterScreen", "click backCharacter");
		Assert.Equal("Tracy", Get<UILabel>("label0").text);
		Run("click nextCharacter");
		// Label text is compared exactly, including the trailing space in the height.
		Assert.Equal(new[] { "Paul", "Age:60", "Weight:85", "Height:5'9 " }, new[] { "label0", "label1", "label2", "label3" }.Select(l => Get<UILabel>(l).text));
		Assert.True(Shown("Charactermale") && Shown("characterSelectionBack") && !Shown("CharacterFemale"));
		Run("click nextCharacter", "click nextCharacter", "click nextCharacter");
		Assert.Equal(3, MainMenuController.characterSelection);
		Assert.Equal("Marry", Get<UILabel>("label0").text);
		Assert.True(Shown("CharacterFemaleSecond") && !Shown("characterSelectionForword"));
		Run("click backCharacter");
		Assert.Equal("Jack", Get<UILabel>("label0").text);
		Assert.True(Shown("CharactermaleSecond") && Shown("characterSelectionForword"));
		Run("click backCharacter", "click backCharacter", "click backCharacter");
		Assert.Equal(0, MainMenuController.characterSelection);
		Assert.Equal("Tracy", Get<UILabel>("label0").text);
		Assert.True(Shown("CharacterFemale") && !Shown("characterSelectionBack"));
	}

	[Fact]
	public void EachDayLoadsTheExerciseSceneSetUpForThatDay()
	{
		// Each day's handler suffix matches these names, including the lowercase "two". Dumbbells
		// show only on days 1 and 2, and panelOfButtons only on day 5.
		string[] days = { "One", "two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
		for (int day = 1; day <= 8; day++)
		{
			Exercise(days[day - 1]);
			Assert.Equal("letsExercise", Engine.scene);
			Assert.True(Shown("trainingdays" + (day - 1)));
			Assert.All(Animators, a => Assert.True(a.GetBool("day" + day)));
			Assert.Equal(day <= 2, Shown("weightPlayerWise7"));
			Assert.Equal(day == 5, Shown("panelOfButtons"));
		}
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogWhichClosesOrQuits()
	{
		Fresh();
		Run("click skipIntro", "key Escape");
		Assert.True(Shown("quitScreen") && !Shown("playButton"));
		// The first Escape opens the quit dialog. Escape again is followed by QuitNo here, and
		// only QuitYes sets Engine.quit.
		Run("key Escape", "click QuitNo");
		Assert.True(Shown("playButton") && !Shown("quitScreen"));
		Run("key Escape", "click QuitYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CameraPanEasesUpTowardTheTopAndDownTowardTheBottom()
	{
		Fresh();
		Run("click MoveUPStart", "wait 1", "click MoveUPStop");
		float y = At("Main Camera").y;
		Assert.InRange(y, 3.2f, 4.21f);
		Run("wait 1");
		// Once the pan is stopped, a further second leaves the height exactly where it was.
		Assert.Equal(y, At("Main Camera").y);
		Run("click MoveDownStart", "wait 5", "click MoveDownStop");
		Assert.InRange(At("Main Camera").y, 1.5f, 2.2f);
	}

	[Fact]
	public void RateShareAndMusic()
	{
		Fresh();
		// Rate, share and the OpenURL call are checked through what they print, so the expected
		// text must match the printed format.
		string printed = Printed(() => Run("click RateUs", "click ShareMe", "click musicOn"));
		Assert.Contains("OpenURL market://details?id=com.example.app", printed);
		Assert.Contains("title \"Fitness trainer\", subject \"\", content \"Eight days", printed);
		AudioSource audio = Get<AudioSource>("MainMenuController");
		Assert.True(audio.isPlaying && audio.loop);
		Assert.Equal("mainBg", audio.clip.name);
	}

	[Fact]
	public void BackFromExerciseToTheMenuOrToTheDayScreenWithTheTrainer()
	{
		Exercise("Four", 1);
		// Leaving from the pause screen restores the time scale and clears the trainer selection.
		// The menu opens on the play button with the intro skipped.
		Run("click SelectPauseButton", "click MainMenuSelectionScreen");
		Assert.Equal("mainMenu", Engine.scene);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, MainMenuController.characterSelection);
		Assert.True(Shown("playButton") && !Shown("intro"));
		Assert.True(Get<AudioSource>("Intro").isPlaying);

		// Two nextCharacter clicks pick trainer 2. playerSelectionScreen returns to the menu's day
		// screen with that trainer's ramp model shown. Going back shows Jack in the carousel.
		Run("click SelectCharacterScreen", "click nextCharacter", "click nextCharacter", "click DaySelectionScreen", "click daySectionFunctionFive", "click playerSelectionScreen");
		Assert.Equal("mainMenu", Engine.scene);
		Assert.True(Shown("daySelectionScreen") && Shown("characterRamp2"));
		Assert.False(Shown("instructor") || Shown("playButton"));
		Run("click backCharacterScreen");
		Assert.Equal("Jack", Get<UILabel>("label0").text);
		Assert.True(Shown("CharactermaleSecond") && !Shown("CharacterFemale"));
	}
}

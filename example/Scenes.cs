// The scenes the scripts load, built in code as the Unity scenes would hold them: each object is
// named after the field that holds it (arrays as name0, name1, ...). Models, clips and screens are
// blank placeholders.
using UnityEngine;
using weldazo;

/// <summary>
/// Each method builds one scene's objects; Engine.Load runs it on an empty object list and then
/// records every object's pose, so any position or rotation set here counts as where the object was
/// built, and only later changes make Look print "at".
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The parent is set before the position. With no coordinates the object stands at the origin.
	/// </summary>
	static GameObject Make(string name, bool active = true, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// The component's object comes from Make with no coordinates, so it stands at the origin until
	/// the caller moves it.
	/// </summary>
	static T Add<T>(string name, bool active = true, Transform parent = null) where T : Component, new()
	{
		return Make(name, active, parent).AddComponent<T>();
	}

	/// <summary>
	/// Names run from name0 to name(count-1): Many("trainingdays", 8) gives trainingdays0 to
	/// trainingdays7. All are hidden by default and have no parent.
	/// </summary>
	static GameObject[] Many(string name, int count, bool active = false)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++) objects[i] = Make(name + i, active);
		return objects;
	}

	/// <summary>
	/// Camera.main returns a camera tagged "MainCamera", so this is the camera Host.Tap projects
	/// objects through. Only x is fixed, at 0.
	/// </summary>
	static Camera MainCamera(float y, float z)
	{
		Camera camera = Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0, y, z);
		return camera;
	}

	/// <summary>"mainMenu", build index 0: Intro and MainMenuController.</summary>
	public static void MainMenu()
	{
		MainCamera(2.670877f, -6);
		Intro intro = Add<Intro>("Intro");
		intro.gameObject.AddComponent<AudioSource>();
		MainMenuController menu = Add<MainMenuController>("MainMenuController");
		menu.gameObject.AddComponent<AudioSource>();

		// The play button screen is the menu screen: SelectCharacterScreen hides it by its tag,
		// backMainScreen and QuitNo show it again, and the back key works while it shows.
		intro.playButton = menu.mainMenuScreen = Make("playButton", false);
		intro.playButton.tag = "playButtonScreen";
		// Renderer.isVisible follows activeInHierarchy, so this renderer reports visible exactly
		// while the playButton screen is active.
		intro.playButton.AddComponent<Renderer>();
		intro.intro = Make("intro", false);
		intro.bgMusic = Make("bgMusic", false);
		// One instructor object serves intro.instructator, menu.hideInstructor and slot 2 of
		// characterEnvironment. It is turned 180 degrees in yaw.
		GameObject instructor = Make("instructor", true, null, 0.04609172f, 0f, 2.253062f);
		instructor.transform.eulerAngles = new Vector3(0, 180f, 0);
		intro.instructator = menu.hideInstructor = instructor;
		string[] trainees = { "Asian_Female_100", "male character", "instructor", "male Charchter Rigs(Clone)", "F-male Fabric(Clone)" };
		intro.characterEnvironment = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Slot 2 reuses the instructor, so trainees[2] is never made. The others stand 1.5
			// apart at z 2: i=0 at x -3, i=1 at -1.5, i=3 at 1.5, i=4 at 3.
			intro.characterEnvironment[i] = i == 2 ? instructor : Make(trainees[i], true, null, 1.5f * i - 3, 0, 2);
			// Physics.Raycast only tests Collider components, so the instructor cannot be hit. The
			// trainees' default radius of 0.5 keeps their spheres apart at this spacing.
			if (i != 2) intro.characterEnvironment[i].AddComponent<Collider>();
		}
		// Of the five hidden ramps, ramp 0 gets flipScreen, and ramp 3 is turned around and gets
		// flipScreenReverseCharacter.
		intro.characterRamp = Many("characterRamp", 5);
		intro.characterRamp[0].AddComponent<flipScreen>();
		intro.characterRamp[3].transform.eulerAngles = new Vector3(0, 180f, 0);
		intro.characterRamp[3].AddComponent<flipScreenReverseCharacter>();
		intro.dialogus = new AudioClip[5];
		// Describe prints clip names, so these clips show as dialogue0 to dialogue4 when they
		// play.
		for (int i = 0; i < 5; i++) intro.dialogus[i] = new AudioClip { name = "dialogue" + i };
		// The on button starts shown and the off button starts hidden.
		intro.soundOnButton = Make("soundOnButton");
		intro.soundOffButton = Make("soundOffButton", false);
		intro.soundSprite = Add<UISprite>("soundSprite");
		// Intro and the menu share this day selection screen object.
		intro.daySelectionScreen = menu.daySelection = Make("daySelectionScreen", false);

		menu.title = "Fitness trainer";
		menu.content = "Eight days of training with your own 3D trainer.";
		menu.mainBg = new AudioClip { name = "mainBg" };
		menu.quitScreen = Make("quitScreen", false);
		menu.selectionScreen = Make("selectionScreen", false);
		Transform selection = menu.selectionScreen.transform;
		// These objects are children of the hidden selection screen, so none is active in the
		// hierarchy until that screen is activated.
		menu.CharacterFemale = Make("CharacterFemale", true, selection);
		menu.Charactermale = Make("Charactermale", false, selection);
		menu.CharactermaleSecond = Make("CharactermaleSecond", false, selection);
		menu.CharacterFemaleSecond = Make("CharacterFemaleSecond", false, selection);
		menu.characterSelectionBack = Make("characterSelectionBack", false, selection);
		menu.characterSelectionForword = Make("characterSelectionForword", true, selection);
		string[] tracy = { "Tracy", "Age:30", "Weight:55", "Height:5'6 " };
		menu.label = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			menu.label[i] = Add<UILabel>("label" + i, true, selection);
			menu.label[i].text = tracy[i];
		}
	}

	/// <summary>"letsExercise": gameController, Hud and the cameras around the four trainers.</summary>
	public static void LetsExercise()
	{
		Camera camera = MainCamera(2f, -3);
		gameController game = Add<gameController>("gameController");
		Hud hud = Add<Hud>("Hud");

		string[] names = { "characterFemale", "characterMale", "characterMaleSecond", "characterFemaleSecond" };
		hud.characters = new GameObject[4];
		Animator[] animators = new Animator[4];
		for (int i = 0; i < 4; i++)
		{
			hud.characters[i] = Make(names[i], false, null, 0.00004527484f, -0.0782690074f, 2.349997f);
			hud.characters[i].AddComponent<Animation>();
			animators[i] = hud.characters[i].AddComponent<Animator>();
		}
		// gameController and Hud hold the same objects and animators, so a change made through
		// either one is seen by both.
		game.characterFemale = hud.characters[0];
		game.charactermale = hud.characters[1];
		game.charactermaleSecond = hud.characters[2];
		game.characterFemaleSecond = hud.characters[3];
		game.character = hud.female = animators[0];
		game.characterMale = hud.male = animators[1];
		game.characterMaleSecond = hud.maleSecond = animators[2];
		game.characterFemaleeSecond = hud.femaleSecond = animators[3];

		game.trainingdays = Many("trainingdays", 8);
		game.weightPlayerWise = Many("weightPlayerWise", 8);
		game.panelOfButtons = Make("panelOfButtons", false);
		game.playButton = hud.playButton = Make("playButton");
		hud.pushButton = Make("pushButton", false);
		hud.pauseButton = Make("pauseButton");
		hud.backButton = Make("backButton");
		hud.pauseScreen = Make("pauseScreen", false);
		hud.exerciseEruipment = Many("exerciseEruipment", 8);
		hud.exerciseEruipmentButton = Many("exerciseEruipmentButton", 2);

		// The orbit script on the main camera follows the first character. Its zoom buttons start
		// hidden.
		rotateAround orbit = camera.gameObject.AddComponent<rotateAround>();
		orbit.character = hud.characters[0];
		orbit.zoomIn = Make("zoomIn", false);
		orbit.zoomOut = Make("zoomOut", false);

		// Only the main camera gets the MainCamera tag. Engine.Frame still sends this camera
		// OnPreRender and OnPostRender and records GL.wireframe in drewWireframe.
		Camera special = Add<Camera>("specialCamera");
		special.transform.position = new Vector3(0, 1.5f, 0.35f);
		special.gameObject.AddComponent<speciallookat>().character = hud.characters[0];
		special.gameObject.AddComponent<CameraWireframe>().doEffect = true;
	}

	/// <summary>"inventory": the NGUI inventory components on a character, a button and item slots.</summary>
	public static void Inventory()
	{
		// The item models sit under a hidden parent, which keeps them inactive in the scene. They
		// serve as each item's attachment.
		Transform models = Make("models", false).transform;
		InvDatabase database = Add<InvDatabase>("database");
		// An item's ID is its index in the first database: Sword 0, Shield 1, Axe 2.
		database.items.Add(new InvBaseItem { name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 5, attachment = Make("swordModel", true, models) });
		database.items.Add(new InvBaseItem { name = "Shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 2, maxItemLevel = 6, attachment = Make("shieldModel", true, models) });
		database.items.Add(new InvBaseItem { name = "Axe", slot = InvBaseItem.Slot.Weapon, minItemLevel = 3, maxItemLevel = 8, attachment = Make("axeModel", true, models) });

		InvEquipment equipment = Add<InvEquipment>("character");
		// InvEquipment.Replace looks through the character's children for attachment points of the
		// item's slot. These two points are those children.
		Make("weaponPoint", true, equipment.transform, 0.4f, 1f).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Weapon;
		Make("shieldPoint", true, equipment.transform, -0.4f, 1f).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Shield;
		// FindByID returns Sword for 0 and Shield for 1. It returns null for 7, since only indices
		// 0 to 2 exist.
		equipment.gameObject.AddComponent<EquipItems>().itemIDs = new[] { 0, 1, 7 };
		Add<EquipRandomItem>("equipRandom").equipment = equipment;

		UIEquipmentSlot weaponSlot = Add<UIEquipmentSlot>("weaponSlot");
		weaponSlot.equipment = equipment;
		weaponSlot.slot = InvBaseItem.Slot.Weapon;
		UIEquipmentSlot shieldSlot = Add<UIEquipmentSlot>("shieldSlot");
		shieldSlot.equipment = equipment;
		shieldSlot.slot = InvBaseItem.Slot.Shield;
		UIItemStorage storage = Add<UIItemStorage>("storage");
		// Three slots match the three storage slots numbered 0 to 2. Replace hands back an item
		// given any other slot number.
		storage.maxItemCount = 3;
		for (int i = 0; i < 3; i++)
		{
			UIStorageSlot storageSlot = Add<UIStorageSlot>("storageSlot" + i);
			storageSlot.storage = storage;
			storageSlot.slot = i;
		}
		// This has to run after every slot is made. Each UIItemSlot gets a label of its own, which
		// its Update fills with the observed item's text or leaves empty.
		foreach (UIItemSlot slot in Object.FindObjectsOfType<UIItemSlot>()) slot.label = slot.gameObject.AddComponent<UILabel>();
	}
}

// The example: the host's part of the engine for the scripts of src/ and no more. It registers
// the scenes the scripts load (Scenes.cs), runs frames at 60 a second and reads the commands of
// the README from standard input, one a line, until the input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Object = UnityEngine.Object;

public static class Host
{
	static Host()
	{
		Engine.Register("mainMenu", Scenes.MainMenu);
		Engine.Register("letsExercise", Scenes.LetsExercise);
		Engine.Register("inventory", Scenes.Inventory);
		Application.platform = RuntimePlatform.Android;
	}

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "mainMenu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>Loads the scene and runs its first frame and the next, in which zero-second waits end.</summary>
	public static void Start(string scene)
	{
		Engine.quit = false;
		Engine.Load(scene);
		Engine.Frame();
		Engine.Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Console.WriteLine("> " + line.Trim());
		string argument = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "look":
				Console.Write(Look());
				break;
			case "click":
				if (!Object.FindObjectsOfType<Component>().Any(c => Engine.Invoke(c, argument))) Console.WriteLine("no active component has " + argument);
				Engine.Frame();
				break;
			case "tap":
				Tap(argument);
				break;
			case "swipe":
				Swipe(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "pinch":
				Pinch(words[1] == "out" ? 10 : -10);
				break;
			case "key":
				Input.keyDown = Enum.Parse<KeyCode>(argument);
				Engine.Frame();
				break;
			case "wait":
				for (int frames = (int)Math.Round(double.Parse(argument, CultureInfo.InvariantCulture) * 60); frames > 0 && !Engine.quit; frames--) Engine.Frame();
				break;
			default:
				Console.WriteLine("unknown command; use look, click, tap, swipe, pinch, key or wait");
				break;
		}
	}

	/// <summary>The pointer over the object with the button held for a frame, and OnClick sent to it.</summary>
	static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		if (Camera.main != null) Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.mouseHeld = true;
		target.SendMessage("OnClick");
		Engine.Frame();
		Input.mouseHeld = false;
		Engine.Frame();
	}

	/// <summary>A one-finger drag from the middle of the screen over five frames.</summary>
	static void Swipe(float dx, float dy)
	{
		Vector2 step = new Vector2(dx / 5, dy / 5);
		Input.mousePosition = new Vector3(Camera.pixelWidth / 2, Camera.pixelHeight / 2, 0);
		Input.mouseHeld = true;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = Input.mousePosition } };
		Engine.Frame();
		for (int i = 0; i < 5; i++)
		{
			Input.mousePosition = Input.mousePosition + (Vector3)step;
			Input.mouseX = step.x * 0.1f;
			Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = Input.mousePosition, deltaPosition = step } };
			Engine.Frame();
		}
		Input.mouseHeld = false;
		Engine.Frame();
	}

	/// <summary>Two fingers held still for a frame, then moving apart (spread &gt; 0) or together for ten frames.</summary>
	static void Pinch(float spread)
	{
		float gap = 200;
		for (int i = 0; i <= 10; i++, gap += spread)
		{
			TouchPhase phase = i == 0 ? TouchPhase.Stationary : TouchPhase.Moved;
			Input.touches = new[]
			{
				new Touch { phase = phase, position = new Vector2(Camera.pixelWidth / 2 - gap / 2, Camera.pixelHeight / 2) },
				new Touch { phase = phase, position = new Vector2(Camera.pixelWidth / 2 + gap / 2, Camera.pixelHeight / 2) }
			};
			Engine.Frame();
		}
	}

	/// <summary>The screen: scene, time scale, listener volume, and each active object with what it shows.</summary>
	public static string Look()
	{
		string text = "scene " + Engine.scene + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume
			+ (GL.wireframe ? ", wireframe on" : "")
			+ (Advertisement.shown != null || HZInterstitialAd.shown != null ? ", ad shown: " + (Advertisement.shown ?? HZInterstitialAd.shown) : "")
			+ (UIItemSlot.held != null ? ", pointer holds " + UIItemSlot.held : "") + "\n";
		foreach (Transform t in Object.FindObjectsOfType<Transform>()) text += "  " + Describe(t) + "\n";
		return text;
	}

	static string Describe(Transform t)
	{
		List<string> parts = new List<string>();
		parts.AddRange(t.GetComponents<UILabel>().Select(label => "\"" + label.text + "\""));
		parts.AddRange(t.GetComponents<UISprite>().Select(sprite => "sprite " + sprite.spriteName));
		foreach (Animator a in t.GetComponents<Animator>())
		{
			parts.Add("animator [" + string.Join(" ", a.parameters.Where(p => p.Value).Select(p => p.Key)) + "] speed " + a.speed);
		}
		parts.AddRange(t.GetComponents<Animation>().Where(a => !a.isPlaying).Select(a => "animation stopped"));
		foreach (Camera c in t.GetComponents<Camera>())
		{
			parts.Add("camera height " + t.position.y.ToString("0.000") + " fov " + c.fieldOfView + (c.drewWireframe ? " drawn in wireframe" : ""));
		}
		foreach (AudioSource s in t.GetComponents<AudioSource>())
		{
			if (s.isPlaying) parts.Add("plays " + s.clip.name + (s.loop ? " looped" : ""));
			if (s.oneShot != null) parts.Add("last one-shot " + s.oneShot.name);
		}
		if (Engine.Moved(t)) parts.Add("at " + t.position + " yaw " + t.eulerAngles.y.ToString("0.0"));
		string path = t.name;
		for (Transform p = t.parent; p != null; p = p.parent) path = p.name + "/" + path;
		return path + (parts.Count > 0 ? ": " + string.Join(", ", parts) : "");
	}
}

// Stand-in for the Unity engine's player loop and services (Time, Input, Application, PlayerPrefs,
// Debug), written for the scripts of src/ to run without Unity. Engine is the host's side: it
// registers the scenes, loads one and steps frames; the host sets Input before each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 60;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<string> buildOrder = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<Transform, (Vector3, Quaternion)> builtPoses = new Dictionary<Transform, (Vector3, Quaternion)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingScene;
		internal static int frameCount;
		public static string scene { get; private set; }
		public static bool quit;

		/// <summary>Adds a scene to the build, in build-index order.</summary>
		public static void Register(string name, Action build)
		{
			buildOrder.Add(name);
			builders[name] = build;
		}

		internal static string SceneAt(int index) { return buildOrder[index]; }

		/// <summary>Drops the current scene's objects and builds the named scene.</summary>
		public static void Load(string name)
		{
			objects.Clear();
			coroutines.Clear();
			destroyed.Clear();
			pendingScene = null;
			scene = name;
			builders[name]();
			builtPoses.Clear();
			foreach (GameObject go in objects) builtPoses[go.transform] = (go.transform.position, go.transform.rotation);
		}

		/// <summary>Whether the object stands elsewhere than where its scene was built.</summary>
		public static bool Moved(Transform t)
		{
			(Vector3, Quaternion) built;
			if (!builtPoses.TryGetValue(t, out built)) return true;
			return Vector3.Distance(built.Item1, t.position) > 0.0001f || Math.Abs(Quaternion.Dot(built.Item2, t.rotation)) < 0.99999f;
		}

		/// <summary>
		/// One frame: a level asked for in the last frame loads, then Start, Update, coroutines,
		/// each active camera's OnPreRender/OnPostRender, and the destroys of this frame.
		/// </summary>
		public static void Frame()
		{
			if (pendingScene != null) Load(pendingScene);
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.scaledTime += Time.deltaTime;
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && Live(b))
				{
					b.started = true;
					Invoke(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started && Live(b)) Invoke(b, "Update");
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.frame < frameCount && Time.scaledTime >= c.resumeAt - 1e-6 && Live(c.owner))
				{
					coroutines.Remove(c);
					Step(c);
				}
			}
			foreach (Camera camera in Object.FindObjectsOfType<Camera>())
			{
				camera.gameObject.SendMessage("OnPreRender");
				camera.drewWireframe = GL.wireframe;
				camera.gameObject.SendMessage("OnPostRender");
			}
			foreach (Object o in destroyed) Remove(o);
			destroyed.Clear();
			Input.EndFrame();
		}

		static bool Live(Component c)
		{
			return c.gameObject.components.Contains(c) && objects.Contains(c.gameObject) && c.gameObject.activeInHierarchy;
		}

		static void Remove(Object o)
		{
			Component component = o as Component;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject go = (GameObject)o;
			go.transform.parent = null;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			objects.Remove(go);
		}

		internal static void Step(Coroutine c)
		{
			if (!c.routine.MoveNext()) return;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.scaledTime + (wait == null ? 0 : wait.seconds);
			c.frame = frameCount;
			coroutines.Add(c);
		}

		/// <summary>Calls the component's parameterless method of that name, if it has one.</summary>
		public static bool Invoke(Component target, string methodName)
		{
			MethodInfo method;
			Type type = target.GetType();
			if (!methods.TryGetValue((type, methodName), out method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, methodName)] = method;
			}
			if (method == null) return false;
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}
	}

	public static class Time
	{
		internal static double scaledTime;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)scaledTime; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public enum KeyCode { None, Escape }

	/// <summary>The host sets the state for the next frame; edges and per-frame values clear after it.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static float mouseX;
		public static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];
		static bool wasHeld;

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && wasHeld; }
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }

		internal static void EndFrame()
		{
			wasHeld = mouseHeld;
			mouseX = 0;
			keyDown = KeyCode.None;
			touches = new Touch[0];
		}
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static void LoadLevel(int index) { Engine.pendingScene = Engine.SceneAt(index); }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in a file beside the program, so a setting outlives the run.</summary>
	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(path)) return new Dictionary<string, int>();
			return File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]));
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
	}
}

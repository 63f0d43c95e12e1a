// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, MonoBehaviour, coroutines), written for the scripts of src/ to run without Unity.
// Messages such as Start, Update and the NGUI button handlers are found by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.destroyed.Add(obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = ((GameObject)original).Clone();
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>The components of type T on the scene's objects that are active in the hierarchy.</summary>
		public static T[] FindObjectsOfType<T>()
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (go.activeInHierarchy) found.AddRange(go.GetComponents<T>());
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		/// <summary>Adds the component and runs its Awake at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Invoke(component, "Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T) found.Add((T)(object)c);
			}
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		/// <summary>Calls the method of that name, private or inherited, on each component that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray()) Engine.Invoke(c, methodName);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindActive(go => go.tag == tag); }
		public static GameObject Find(string name) { return FindActive(go => go.name == name); }

		static GameObject FindActive(Predicate<GameObject> match)
		{
			return Engine.objects.Find(go => go.activeInHierarchy && match(go));
		}

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name) { tag = tag, active = active };
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c != transform) clone.components.Add(c.CloneTo(clone));
			}
			foreach (Transform child in transform.children)
			{
				Transform copy = child.gameObject.Clone().transform;
				copy.parent = clone.transform;
				copy.localPosition = child.localPosition;
				copy.localRotation = child.localRotation;
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		internal Component CloneTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>Local position, rotation and scale under a parent; scale is kept, not applied to children.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting it keeps the world position and rotation, as Unity's does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the engine resumes it from there.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.Step(coroutine);
			return coroutine;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
	}

	/// <summary>Waits in scaled time, so it waits while Time.timeScale is 0.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

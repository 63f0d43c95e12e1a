// Stand-in for the Unity engine's built-in components (Camera, Collider, Physics, Renderer,
// Animator, Animation, audio, GL), written for the scripts of src/ to run without Unity. Nothing
// is drawn or heard: each keeps what it was told, so a host can print it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A perspective camera on a screen of pixelWidth by pixelHeight; fieldOfView is vertical.</summary>
	public class Camera : Component
	{
		public const int pixelWidth = 800, pixelHeight = 480;
		public float fieldOfView = 60;
		/// <summary>Whether GL.wireframe was on while this camera rendered the last frame.</summary>
		public bool drewWireframe;

		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>())
				{
					if (c.gameObject.tag == "MainCamera") return c;
				}
				return null;
			}
		}

		float HalfHeight { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float HalfWidth { get { return HalfHeight * pixelWidth / pixelHeight; } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 local = new Vector3((point.x / pixelWidth * 2 - 1) * HalfWidth, (point.y / pixelHeight * 2 - 1) * HalfHeight, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			return new Vector3((local.x / local.z / HalfWidth + 1) / 2 * pixelWidth, (local.y / local.z / HalfHeight + 1) / 2 * pixelHeight, local.z);
		}
	}

	/// <summary>A sphere of the given radius around its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Vector3 offset = ray.origin - c.transform.position;
				float b = Vector3.Dot(offset, ray.direction);
				float disc = b * b - Vector3.Dot(offset, offset) + c.radius * c.radius;
				if (disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0) t = -b + (float)Math.Sqrt(disc);
				if (t >= 0 && t < nearest)
				{
					nearest = t;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public class Renderer : Component
	{
		public bool isVisible { get { return gameObject.activeInHierarchy; } }
	}

	/// <summary>Keeps any bool it is given; an unknown name is harmless.</summary>
	public class Animator : Component
	{
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { bool value; return parameters.TryGetValue(name, out value) && value; }
	}

	public class Animation : Component
	{
		public bool isPlaying = true;
		public void Stop() { isPlaying = false; }
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		/// <summary>The clip PlayOneShot started last; Stop ends it.</summary>
		public AudioClip oneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; oneShot = null; }
		public void PlayOneShot(AudioClip clip) { oneShot = clip; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class GL
	{
		public static bool wireframe;
	}
}

// Stand-in for the Unity engine's math types (UnityEngine.Vector2, Vector3, Quaternion, Mathf,
// Random), written for the scripts of src/ to run without Unity. Real math: Euler angles in
// Unity's order (z, then x, then y), degrees throughout.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static float Distance(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y).magnitude; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	/// <summary>
	/// Declares no == operator, unlike Unity's Vector3, whose == treats vectors less than 1e-5
	/// apart as equal.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		/// <summary>
		/// A zero vector gives NaN components here. Unity's normalized returns a zero vector when
		/// the magnitude is below 1e-5.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized * (float)Math.Sin(angle * Mathf.Deg2Rad / 2);
			return new Quaternion(n.x, n.y, n.z, (float)Math.Cos(angle * Mathf.Deg2Rad / 2));
		}

		/// <summary>
		/// Takes only a Vector3, unlike Unity, which also has an overload taking three floats.
		/// </summary>
		public static Quaternion Euler(Vector3 e)
		{
			return AngleAxis(e.y, Vector3.up) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, new Vector3(0, 0, 1));
		}

		public Vector3 eulerAngles
		{
			get
			{
				double ex = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1.0, 1.0));
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < -0.0005 ? d + 360 : Math.Abs(d));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			double dot = Dot(a, b);
			if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			double wa = 1 - t, wb = t;
			if (dot < 0.9995)
			{
				double angle = Math.Acos(dot), sin = Math.Sin(angle);
				wa = Math.Sin((1 - t) * angle) / sin;
				wb = Math.Sin(t * angle) / sin;
			}
			Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float norm = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / norm, q.y / norm, q.z / norm, q.w / norm);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		/// <summary>An integer from min to max - 1, as Unity's integer Range.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}
}

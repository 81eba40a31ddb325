// Stand-in for the Unity 4 engine (UnityEngine): the plain values that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }

		// the turn by euler angles in Unity's order: z, then x, then y (inverse: the other way round)
		public static Vector3 rotate(Vector3 euler, Vector3 v, bool inverse = false)
		{
			if (inverse) return turn(turn(turn(v, 1, -euler.y), 0, -euler.x), 2, -euler.z);
			return turn(turn(turn(v, 2, euler.z), 0, euler.x), 1, euler.y);
		}

		static Vector3 turn(Vector3 v, int axis, float degrees)
		{
			double r = degrees * Math.PI / 180;
			float c = (float)Math.Cos(r), n = (float)Math.Sin(r);
			if (axis == 0) return new Vector3(v.x, v.y * c - v.z * n, v.y * n + v.z * c);
			if (axis == 1) return new Vector3(v.x * c + v.z * n, v.y, -v.x * n + v.z * c);
			return new Vector3(v.x * c - v.y * n, v.x * n + v.y * c, v.z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("({0},{1},{2},{3})", x, y, width, height); }
	}

	/// <summary>
	/// A colour here is only a name, with none of Unity's r, g, b and a channels.
	/// </summary>
	public struct Color
	{
		public string name;
		public static Color black { get { return new Color { name = "black" }; } }
		public static Color white { get { return new Color { name = "white" }; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static implicit operator int(LayerMask m) { return m.value; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// a finger held, or lifted in this frame
	public enum TouchPhase { Stationary, Ended }

	public enum KeyCode { Escape, M, R, Menu }

	public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum ScaleMode { StretchToFill }

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
	}

	public static class Random
	{
		public static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		/// <summary>
		/// NextDouble stays below 1, so max itself is never returned here, while Unity's float
		/// Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		/// <summary>
		/// A double here, where Unity's Time.time is a float.
		/// </summary>
		public static double time;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Handheld
	{
		/// <summary>
		/// Does nothing here, while Unity vibrates the device on handhelds.
		/// </summary>
		public static void Vibrate() { }
	}

	public static class Gizmos
	{
		public static void DrawIcon(Vector3 center, string name) { }
	}
}

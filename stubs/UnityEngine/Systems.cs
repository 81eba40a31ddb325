// Stand-in for the Unity 4 engine (UnityEngine): input, GUI, screen, application, physics and the engine's own store.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		// set by the host
		public static HashSet<string> keys = new HashSet<string>();
		public static Vector3 mousePosition;
		public static bool mouse_up;
		public static List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;
		// the keys held in the frame before, kept by the engine
		internal static HashSet<string> keys_before = new HashSet<string>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(string name) { return keys.Contains(name); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKey(key) && !keys_before.Contains(key.ToString().ToLowerInvariant()); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouse_up; }

		/// <summary>
		/// Horizontal and Vertical jump straight to -1, 0 or 1 from the keys held, with none of the
		/// smoothing that Unity's default axes have.
		/// </summary>
		public static float GetAxis(string axis)
		{
			if (axis == "Horizontal") return held("d", "right") - held("a", "left");
			if (axis == "Vertical") return held("w", "up") - held("s", "down");
			return 0;
		}

		static float held(string key, string arrow) { return keys.Contains(key) || keys.Contains(arrow) ? 1 : 0; }
	}

	public class GUI
	{
		public static GUISkin skin;

		public static void Box(Rect position, string text) { Engine.draw("box", position, text); }
		public static void Box(Rect position, Texture image) { Engine.draw("box", position, art(image)); }
		public static void Box(Rect position, string text, GUIStyle style) { Box(position, text); }
		public static bool Button(Rect position, string text) { return Engine.button(position, text); }
		public static bool Button(Rect position, Texture image) { return Engine.button(position, art(image)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }
		public static void DrawTexture(Rect position, Texture image) { Engine.draw("texture", position, art(image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode mode) { DrawTexture(position, image); }

		static string art(Texture image) { return image ? image.name : "(none)"; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 960 by 640, not the real window size as in Unity.
		/// </summary>
		public static int width = 960, height = 640;
		public static bool showCursor = true;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static int targetFrameRate;
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isLoadingLevel { get { return Engine.pending_level >= 0; } }

		public static void LoadLevel(int index) { Engine.pending_level = index; }
		public static void LoadLevel(string name) { LoadLevel(Engine.levels.FindIndex(l => l.Key == name)); }
		public static void Quit() { Engine.quit = true; }

		// reaches the web page around the game (Kongregate's API): recorded in order for the host
		public static void ExternalCall(string function, params object[] args)
		{
			Engine.external_calls.Add(function + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The layer mask is ignored here and every collider is tested as a sphere, where Unity
		/// filters the hits by the mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit { distance = distance };
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Collider c = (Collider)go.GetComponent(typeof(Collider));
				if (!c || !go) continue;
				Vector3 m = c.transform.position - ray.origin;
				float along = m.x * ray.direction.x + m.y * ray.direction.y + m.z * ray.direction.z;
				float off = m.magnitude * m.magnitude - along * along;
				if (along < 0 || off > c.radius * c.radius) continue;
				float t = along - (float)Math.Sqrt(c.radius * c.radius - off);
				if (t <= hit.distance) hit = new RaycastHit { transform = go.transform, distance = t };
			}
			return hit.transform != null;
		}
	}

	// the engine's own store: kept for the run
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>
		/// Nothing here is written to disk, unlike Unity's PlayerPrefs, which persist between runs.
		/// </summary>
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
	}
}

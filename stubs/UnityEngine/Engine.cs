// Stand-in for the Unity 4 engine (UnityEngine): the part that runs the frames, the scenes and the messages.
// The host (a program playing the game) gives the build list, drives the frames and sets the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Draw
	{
		public string kind, text;
		public Rect rect;
		public override string ToString() { return kind + " \"" + text + "\" " + rect; }
	}

	public static class Engine
	{
		// the build list: each scene's name and what builds its objects
		public static List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static float step = 0.02f;
		public static bool quit;
		public static List<string> external_calls = new List<string>();
		public static List<string> sounds = new List<string>();
		public static List<string> errors = new List<string>();

		internal static float fixed_step { get { return step; } }
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> doomed = new List<Object>();
		internal static long frame_count;
		internal static int pending_level = -1;
		internal static bool making_prefab;
		static bool loading;
		static List<MonoBehaviour> sleepers = new List<MonoBehaviour>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static List<Draw> drawn = new List<Draw>();
		static Vector2? click_at;
		static bool click_taken;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void reset()
		{
			iTween.Stop();
			objects.Clear(); coroutines.Clear(); doomed.Clear(); sleepers.Clear(); touching.Clear();
			drawn.Clear(); external_calls.Clear(); sounds.Clear(); errors.Clear();
			PlayerPrefs.values.Clear(); Input.keys.Clear(); Input.keys_before.Clear(); Input.touches.Clear();
			Input.acceleration = new Vector3(); Input.mousePosition = new Vector3(); Input.mouse_up = false;
			click_at = null; pending_level = -1; frame_count = 0; quit = false; loading = false;
			Time.time = 0; Time.timeScale = 1; Application.loadedLevel = 0;
		}

		public static GameObject prefab(string name)
		{
			making_prefab = true;
			GameObject go = new GameObject(name);
			making_prefab = false;
			return go;
		}

		public static IEnumerable<GameObject> live { get { return objects.ToArray(); } }

		// what the GUI drew in the last frame
		public static List<Draw> screen() { return new List<Draw>(drawn); }

		// the mouse released at a point of the GUI (origin top left)
		public static void click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouse_up = true;
			click_at = new Vector2(x, y);
			click_taken = false;
		}

		public static void broadcast(string message, object arg = null)
		{
			foreach (GameObject go in live)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour) send((MonoBehaviour)c, message, arg);
		}

		public static void run(float seconds)
		{
			for (int i = 0; i < (int)Math.Round(seconds / step) && !quit; i++) frame();
		}

		public static void load(int index)
		{
			pending_level = -1;
			foreach (GameObject go in live)
			{
				Transform root = go.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) bury(go);
			}
			Application.loadedLevel = index;
			loading = true;
			levels[index].Value();
			loading = false;
			foreach (MonoBehaviour s in sleepers.ToArray()) wake(s);
			sleepers.Clear();
			broadcast("OnLevelWasLoaded", index);
		}

		public static void frame()
		{
			frame_count++;
			// Time.deltaTime here is always the step times the time scale (0.02 s unscaled), not
			// the measured length of the frame as in Unity.
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in scripts())
				if (!s.started) { s.started = true; send(s, "Start"); }
			// FixedUpdate and the physics step run exactly once per frame here, with the fixed
			// step equal to the frame step. Unity runs them as many times as whole fixed steps fit
			// in the scaled time that passed, which can be zero or several per frame; a time scale
			// of 0 stops both in either.
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour s in scripts()) if (s.started) send(s, "FixedUpdate");
				physics();
			}
			mouse_over();
			foreach (MonoBehaviour s in scripts()) if (s.started) send(s, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && !c.owner) c.done = true;
				if (c.done || !c.due()) continue;
				try { c.step(); }
				catch (Exception e) { c.done = true; fail(c.owner, "coroutine", e); }
			}
			coroutines.RemoveAll(c => c.done);
			drawn = new List<Draw>();
			foreach (MonoBehaviour s in scripts()) if (s.started) send(s, "OnGUI");
			// A click that no button took stays for the next frame when this frame drew no GUI at
			// all. In Unity a mouse event reaches OnGUI once and is then gone.
			if (click_taken || drawn.Count > 0) click_at = null;
			foreach (Object o in doomed.ToArray()) bury(o);
			doomed.Clear();
			Input.mouse_up = false;
			Input.keys_before = new HashSet<string>(Input.keys);
			if (pending_level >= 0) load(pending_level);
		}

		internal static void draw(string kind, Rect rect, string text) { drawn.Add(new Draw { kind = kind, rect = rect, text = text }); }

		internal static bool button(Rect rect, string text)
		{
			draw("button", rect, text);
			if (click_at == null || click_taken || !rect.Contains(click_at.Value)) return false;
			return click_taken = true;
		}

		internal static void awaken(MonoBehaviour s)
		{
			if (loading) sleepers.Add(s);
			else wake(s);
		}

		static void wake(MonoBehaviour s)
		{
			send(s, "Awake");
			send(s, "Main");
		}

		static List<MonoBehaviour> scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
			return all;
		}

		// a message is found by its name, whatever its access, with or without its parameter
		internal static void send(MonoBehaviour s, string message, object arg = null)
		{
			// Every message skips a disabled script here, Awake included, whereas Unity still
			// calls Awake on a disabled script whose object is active.
			if (!s || !s.enabled) return;
			MethodInfo m = method(s.GetType(), message);
			if (m == null) return;
			try
			{
				object result = m.Invoke(s, m.GetParameters().Length == 1 ? new object[] { arg } : null);
				if (result is IEnumerator) s.StartCoroutine((IEnumerator)result);
			}
			catch (Exception e) { fail(s, message, e); }
		}

		static MethodInfo method(Type type, string message)
		{
			string key = type.FullName + "." + message;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == message && m.GetParameters().Length <= 1) { found = m; break; }
			return methods[key] = found;
		}

		static void fail(MonoBehaviour s, string message, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string text = s.GetType().Name + "." + message + ": " + e.GetType().Name + ": " + e.Message;
			errors.Add(text);
			Console.Error.WriteLine(text + "\n" + e.StackTrace);
		}

		static void bury(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) bury(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		static void physics()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in objects)
			{
				Rigidbody body = go.rigidbody;
				if (body && !body.isKinematic)
				{
					go.transform.position = go.transform.position + body.velocity * step;
					body.velocity = body.velocity * Math.Max(0, 1 - body.drag * step);
				}
				foreach (Component c in go.components) if (c is Collider) colliders.Add((Collider)c);
			}
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) || !(a.rigidbody || b.rigidbody)) continue;
					if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					tell(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
				}
			foreach (Tuple<Collider, Collider> pair in touching)
				if (!now.Contains(pair) && pair.Item1 && pair.Item2) tell(pair, "OnTriggerExit");
			touching = now;
		}

		static void tell(Tuple<Collider, Collider> pair, string message)
		{
			foreach (Component c in pair.Item1.gameObject.components.ToArray())
				if (c is MonoBehaviour) send((MonoBehaviour)c, message, pair.Item2);
			foreach (Component c in pair.Item2.gameObject.components.ToArray())
				if (c is MonoBehaviour) send((MonoBehaviour)c, message, pair.Item1);
		}

		static void mouse_over()
		{
			Camera camera = Camera.main;
			RaycastHit hit;
			if (camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, 1000, -1))
				foreach (Component c in hit.transform.gameObject.components.ToArray())
					if (c is MonoBehaviour) send((MonoBehaviour)c, "OnMouseOver");
		}

		// Instantiate: a copy of the object, its components (their field values) and its children, in play
		internal static GameObject copy(GameObject source, Vector3 position, Vector3 euler)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject clone = copy_tree(source, position - source.transform.position, map, source.name + "(Clone)");
			clone.transform.eulerAngles = euler;
			// Every instance field of each copied component is carried to the clone, private and
			// unserialized ones too, with references into the copied tree turned to their copies.
			// Unity's Instantiate copies only the serialized fields and leaves the rest at their
			// defaults.
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					for (Type t = pair.Key.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
							f.SetValue(pair.Value, remap(f.GetValue(pair.Key), map));
			foreach (object c in new List<object>(map.Values)) if (c is MonoBehaviour) awaken((MonoBehaviour)c);
			return clone;
		}

		static GameObject copy_tree(GameObject source, Vector3 shift, Dictionary<object, object> map, string name)
		{
			GameObject go = new GameObject(name);
			go.tag = source.tag;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.position = source.transform.position + shift;
			go.transform.eulerAngles = source.transform.eulerAngles;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = go.attach(c.GetType());
			foreach (Transform child in source.transform.children)
				copy_tree(child.gameObject, shift, map, child.name).transform.set_parent(go.transform);
			return go;
		}

		static object remap(object value, Dictionary<object, object> map)
		{
			if (value != null && !(value is string) && map.ContainsKey(value)) return map[value];
			Array array = value as Array;
			if (array == null) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++) copy.SetValue(remap(array.GetValue(i), map), i);
			return copy;
		}
	}
}

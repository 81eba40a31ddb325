// Stand-in for the Unity 4 engine (UnityEngine): objects, game objects, components and scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			return Engine.copy(source, position, rotation.eulerAngles);
		}

		public static void Destroy(Object obj) { if (obj != null) Engine.doomed.Add(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component ? ((Component)obj).gameObject : (GameObject)obj;
			go.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects.ToArray())
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && c) found.Add(c);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return (T)gameObject.GetComponent(typeof(T)); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			Engine.coroutines.Add(c);
			c.step();
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal double wake_time;
		internal long wake_frame;
		internal bool done;

		internal void step()
		{
			if (!routine.MoveNext()) { done = true; return; }
			// Only WaitForSeconds sets a wake time; any other yielded value, a nested Coroutine
			// included, waits one frame here, unlike Unity, where yielding a coroutine waits until
			// it finishes.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			wake_time = wait != null ? Time.time + wait.seconds : 0;
			wake_frame = Engine.frame_count + 1;
		}

		internal bool due() { return Engine.frame_count >= wake_frame && Time.time >= wake_time; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept, prefab;

		public GameObject(string name)
		{
			this.name = name;
			prefab = Engine.making_prefab;
			transform = AddComponent<Transform>();
			if (!prefab) Engine.objects.Add(this);
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = attach(type);
			if (c is MonoBehaviour && !prefab) Engine.awaken((MonoBehaviour)c);
			return c;
		}

		// a new component on this object, not yet awake
		internal Component attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects) if (go.tag == tag && go) return go;
			return null;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		public List<Transform> children = new List<Transform>();

		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Quaternion rotation { get { return new Quaternion { eulerAngles = eulerAngles }; } }
		public int childCount { get { return children.Count; } }

		/// <summary>
		/// set_parent only records the link: positions stay world positions, and moving or turning
		/// the parent later leaves the children where they are, unlike Unity, where children follow
		/// their parent.
		/// </summary>
		public void set_parent(Transform p) { parent = p; p.children.Add(this); }
		public void Rotate(float x, float y, float z) { eulerAngles = eulerAngles + new Vector3(x, y, z); }
		public void Translate(Vector3 v) { position = position + Vector3.rotate(eulerAngles, v); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}
}

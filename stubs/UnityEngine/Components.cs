// Stand-in for the Unity 4 engine (UnityEngine): the built-in components and the art they use.
// No renderer: art is a name, and what the scripts set on the components is kept for the host to show.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Mesh : Object { }
	public class Font : Object { }
	public class AudioClip : Object { public float length = 1; }
	public class Material : Object { public Color color; }
	public class GUISkin : Object { public Font font; }
	public class GUIStyle { public Font font; }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshFilter : Component { public Mesh mesh; }

	public class Rigidbody : Component
	{
		public float mass = 1, drag;
		public bool freezeRotation;
		public Vector3 velocity;
		bool kinematic;

		// a kinematic body is moved by the scripts only, and rests when it turns back
		public bool isKinematic { get { return kinematic; } set { kinematic = value; velocity = new Vector3(); } }

		// Unity's default force mode: the velocity changes by force / mass over the fixed step
		public void AddForce(Vector3 force) { velocity = velocity + force * (Engine.fixed_step / mass); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	// every collider is a sphere at its transform
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		double playing_until = -1;

		public bool isPlaying { get { return clip != null && Time.time < playing_until; } }

		public void Play()
		{
			if (clip == null) return;
			playing_until = Time.time + clip.length;
			Engine.sounds.Add(clip.name);
		}

		public void PlayOneShot(AudioClip one_shot) { if (one_shot != null) Engine.sounds.Add(one_shot.name); }
	}

	public class Light : Behaviour { public float intensity; }
	public class ParticleEmitter : Component { public bool emit; }
	public class Projector : Behaviour { public float fieldOfView = 60; }
	public class TextMesh : Component { public string text = ""; public int fontSize; }

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
		Material text_material = new Material { name = "font material" };
		public Material material { get { return text_material; } }
	}

	public class Camera : Behaviour
	{
		public float field_of_view = 60;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go ? (Camera)go.GetComponent(typeof(Camera)) : null;
			}
		}

		float focal { get { return (float)(Screen.height / 2 / Math.Tan(field_of_view * Math.PI / 360)); } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 d = new Vector3(point.x - Screen.width / 2f, point.y - Screen.height / 2f, focal);
			d = Vector3.rotate(transform.eulerAngles, d);
			return new Ray(transform.position, d * (1 / d.magnitude));
		}

		// the host's: where a point of the world shows on the screen (z: its depth, not above 0 when behind)
		public Vector3 world_to_screen(Vector3 point)
		{
			Vector3 p = Vector3.rotate(transform.eulerAngles, point - transform.position, true);
			if (p.z <= 0) return new Vector3(0, 0, p.z);
			return new Vector3(Screen.width / 2f + focal * p.x / p.z, Screen.height / 2f + focal * p.y / p.z, p.z);
		}
	}
}

// Stand-in for the Unity engine, not the engine: the values, objects and components that the game's scripts call,
// with no renderer, no physics step and no sound output. Player.cs holds the frame loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the Unity classes the game's scripts reach. Game objects hold component lists that
	/// are searched by type and sent messages by reflection. A pinhole camera maps points to the
	/// screen, and each sound is printed as a console line.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		/// <summary>
		/// Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp does not throw.
		/// </summary>
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// True for any non-null reference; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) { return (object)o != null; }
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here, while Unity throws for a tag not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

		public static GameObject Find(string name) { return Player.objects.Find(o => o.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return Player.objects.Find(o => o.tag == tag); }

		// calls the method on every component that has it, enabled or not
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				// GetMethod finds public methods only, so a private handler that Unity would call
				// is skipped, and a missing receiver is ignored rather than reported.
				MethodInfo method = component.GetType().GetMethod(methodName);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool loaded, started;

		public static void print(object message) { Console.WriteLine(message); }

		public void StartCoroutine(IEnumerator routine) { Player.Resume(routine, 0); }
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			// Ignores whether the camera is enabled, unlike Unity, which only returns an enabled
			// one.
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}

		public static Camera mainCamera { get { return main; } }

		// pixels a world unit at depth 1: a pinhole camera looking along +z
		float focal { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			// The camera's rotation is not applied, unlike Unity.
			Vector3 d = position - transform.position;
			return new Vector3(Screen.width / 2f + d.x * focal / d.z, Screen.height / 2f + d.y * focal / d.z, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float z = position.z;
			return transform.position + new Vector3((position.x - Screen.width / 2f) * z / focal, (position.y - Screen.height / 2f) * z / focal, z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;

		/// <summary>
		/// Empty: this stub has no sleep state to leave.
		/// </summary>
		public void WakeUp() { }

		// mass 1: the body within radius is pushed away from the explosion, less the farther it is
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier = 0)
		{
			position.y -= upwardsModifier;
			Vector3 away = transform.position - position;
			float distance = away.magnitude;
			if (isKinematic || distance > radius || distance == 0)
				return;
			velocity = velocity + away * (force * (1 - distance / radius) / distance);
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public Collider collider;

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class ParticleEmitter : Component
	{
		public float maxEmission;
		public Vector3 worldVelocity;
	}

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class GUISkin : Object { }

	public class TextAsset : Object
	{
		public string text;

		public override string ToString() { return text; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }

		public Texture GetTexture(string propertyName) { return textures.GetValueOrDefault(propertyName); }
	}

	// the stand-in's speaker: each sound is a line on standard output
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;

		public void Play() { PlayOneShot(clip); }

		public void PlayOneShot(AudioClip sound)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound {0} {1:0.###}", sound?.name, volume));
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}

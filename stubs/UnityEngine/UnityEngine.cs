// Stand-in for the Unity engine's API: only the members that the game's scripts call, plus what
// the example host needs to build a scene. What the real engine would show or play is printed.
// Engine.cs beside this file runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public void Normalize()
		{
			float magnitude = Distance(this, default);
			if (magnitude > 0) this = this * (1 / magnitude);
		}

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	/// <summary>Keeps its Euler angles; turns a vector about z, then x, then y, as Unity does.</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { angles = new Vector3(x, y, z) };

		public static Vector3 operator *(Quaternion rotation, Vector3 v)
		{
			Turn(ref v.x, ref v.y, rotation.angles.z);
			Turn(ref v.y, ref v.z, rotation.angles.x);
			Turn(ref v.z, ref v.x, rotation.angles.y);
			return v;
		}

		static void Turn(ref float a, ref float b, float degrees)
		{
			double radians = degrees * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
			float a0 = a;
			a = (float)(a0 * cos - b * sin);
			b = (float)(a0 * sin + b * cos);
		}

		/// <summary>
		/// Prints the stored Euler angles, unlike Unity, where a Quaternion prints its x, y, z and
		/// w components.
		/// </summary>
		public override string ToString() => angles.ToString();
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	}

	/// <summary>Every ray looks along +z, as the camera does.</summary>
	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin) => this.origin = origin;
	}

	public struct RaycastHit
	{
		public BoxCollider collider;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
	}

	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>Active when the object and all its parents are.</summary>
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only flips the flag, unlike Unity, where activating or deactivating an object calls
		/// OnEnable or OnDisable on its scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			// Nothing on the new script is called here, unlike Unity, which runs Awake on a script
			// added to an active object before AddComponent returns.
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	/// <summary>Keeps world position and rotation; the parent gives the children's order and the activity.</summary>
	public class Transform : Component
	{
		/// <summary>
		/// A plain world value, so moving or rotating a parent leaves its children in place, unlike
		/// Unity, where children follow their parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public int GetChildCount() => children.Count;

		public Transform GetChild(int index) => children[index];

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) => position = position + rotation * translation;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct ContactPoint
	{
	}

	public class Collision
	{
		public ContactPoint[] contacts = new ContactPoint[1];
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Animation : Component
	{
		public bool isPlaying;

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("Animation.Stop " + gameObject.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Camera : Component
	{
		/// <summary>The camera on the active object tagged MainCamera.</summary>
		public static Camera main => Engine.Objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();

		/// <summary>Orthographic, looking along +z, 100 screen pixels to one world unit, the screen's centre at the camera.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Ray(new Vector3(eye.x + (position.x - Screen.width / 2f) / 100, eye.y + (position.y - Screen.height / 2f) / 100, eye.z));
		}
	}

	public static class Physics
	{
		/// <summary>The nearest box collider on an active object that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float nearest = float.MaxValue;
			foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
			{
				foreach (BoxCollider box in o.components.OfType<BoxCollider>())
				{
					Vector3 centre = box.transform.position, half = box.size * 0.5f;
					float distance = centre.z - half.z - ray.origin.z;
					// Boxes are tested as axis-aligned, so the object's rotation is ignored,
					// unlike Unity, where a BoxCollider turns with its transform.
					if (Math.Abs(ray.origin.x - centre.x) <= half.x && Math.Abs(ray.origin.y - centre.y) <= half.y
						&& centre.z + half.z >= ray.origin.z && distance < nearest)
					{
						nearest = distance;
						hit.collider = box;
					}
				}
			}
			return hit.collider != null;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode? keyDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;

		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;

		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>Saved progress, held in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer,
		WindowsPlayer
	}

	public static class Application
	{
		/// <summary>Android unless the host sets another: the game is a phone game.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed, settable values, unlike Unity, where the width and height are read-only and
		/// report the actual window.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine("DrawTexture " + image.name + " " + position);
	}
}

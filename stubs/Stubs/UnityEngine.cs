// Stand-in for the Unity engine (namespace UnityEngine): not Unity, only the members that the
// game's scripts and the other stand-ins call, doing what the scripts rely on. Engine.cs beside it
// runs the frames, the mouse, the physics step and the level loads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	/// <summary>Holds the Euler angles as given, unwrapped; no quaternion maths is needed.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public enum KeyCode { Escape }
	public enum ScreenOrientation { LandscapeLeft }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Object
	{
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }

		/// <summary>Takes effect at the end of the frame; null does nothing.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.pendingDestroy.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		/// <summary>Calls the method of that name, public or not, on each of this object's
		/// MonoBehaviours; no receiver is no error.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	/// <summary>World position is the parent's position plus the local one; parent rotation and
	/// scale are not applied.</summary>
	public class Transform : Component
	{
		Vector3 local;
		Transform up;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}
		public Quaternion localRotation { get { return new Quaternion { eulerAngles = localEulerAngles }; } set { localEulerAngles = value.eulerAngles; } }
		public void Rotate(Vector3 angles) { localEulerAngles = localEulerAngles + angles; }
		public int childCount { get { return children.Count; } }

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 world = position;
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
				position = world;
			}
		}
	}

	/// <summary>A disabled collider takes no part in the physics step.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box of size times localScale, centred on the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound " + name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play() { Console.WriteLine("particles " + name + " play"); }
		public void Stop() { Console.WriteLine("particles " + name + " stop"); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	/// <summary>One fixed orthographic view: 100 pixels a unit, world origin at the screen's centre
	/// of a 1280 by 720 screen.</summary>
	public class Camera
	{
		public const float PixelsPerUnit = 100f, CentreX = 640f, CentreY = 360f;
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3((p.x - CentreX) / PixelsPerUnit, (p.y - CentreY) / PixelsPerUnit, p.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x * PixelsPerUnit + CentreX, p.y * PixelsPerUnit + CentreY, p.z); }
	}

	public static class Screen
	{
		public static bool fullScreen;
		public static ScreenOrientation orientation;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		public const float deltaTime = 1f / 60f;
	}

	public static class Application
	{
		/// <summary>The bundle id comes from the player settings, which are not part of the source.</summary>
		public static string identifier = "com.example.game";

		/// <summary>Loads level n at the end of the frame.</summary>
		public static void LoadLevel(int n)
		{
			Console.WriteLine("LoadLevel " + n);
			Engine.pendingLevel = n;
		}
		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Seeded once, so that runs repeat.</summary>
	public static class Random
	{
		static readonly System.Random rng = new System.Random(1);
		/// <summary>Leaves out max.</summary>
		public static int Range(int min, int max) { return rng.Next(min, max); }
		/// <summary>Takes max in.</summary>
		public static float Range(float min, float max) { return min + rng.Next(0, 1000001) / 1000000f * (max - min); }
	}
}

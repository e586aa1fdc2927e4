// Stand-in for the Unity engine: a scene of named objects with components, Unity's messages and
// coroutines, driven by PlayerLoop.Run. No renderer, no physics, no parenting: the host (example/
// or a test) builds the objects and sends the mouse and trigger messages the engine would send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Destroy acts at once here: the object leaves the scene and its components are marked
		/// destroyed before the call returns. Unity delays destruction until after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				GameObject.scene.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			}
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((obj as Component)?.gameObject ?? (GameObject)obj).keep = true;
		}

		// Calls the method of that name, of any visibility, with the value where it takes one.
		internal static void Call(object target, string method, object value = null)
		{
			MethodInfo m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
			m?.Invoke(m.IsStatic ? null : target, m.GetParameters().Length == 1 ? new[] { value } : null);
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name);

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>())
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			Component c = (Component)(ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type));
			c.gameObject = this;
			components.Add(c);
			Call(c, "Awake");
			return c;
		}

		public void SendMessage(string method, object value = null)
		{
			// A message that no component has a method for is dropped silently here, and every
			// Component can receive it. Unity logs an error by default when nothing receives a
			// message, and it calls only MonoBehaviours.
			foreach (Component c in components.ToList()) Call(c, method, value);
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

		// Runs to the first yield now; PlayerLoop resumes it when it is due.
		public void StartCoroutine(IEnumerator routine) => Resume(this, routine);

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner.destroyed || !routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0.001f;
			coroutines.Add((owner, routine, Time.time + wait));
		}
	}

	public static class PlayerLoop
	{
		static int frame;

		// Runs frames of 1/60 s: Start once on each new component, Update on each, then the due coroutines.
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds * 60); n > 0; n--)
			{
				frame++;
				Time.deltaTime = 1 / 60f;
				Time.time = frame / 60f;
				foreach (Component c in Live().Where(c => !c.started))
				{
					c.started = true;
					Object.Call(c, "Start");
				}
				foreach (Component c in Live()) Object.Call(c, "Update");
				foreach (var r in MonoBehaviour.coroutines.Where(r => r.due <= Time.time + 1e-4f).ToList())
				{
					MonoBehaviour.coroutines.Remove(r);
					MonoBehaviour.Resume(r.owner, r.routine);
				}
			}
		}

		static IEnumerable<Component> Live() => GameObject.scene.ToList().SelectMany(o => o.components.ToList()).Where(c => !c.destroyed);
	}

	public sealed class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation;
		/// <summary>
		/// localPosition is the same as position here; in Unity it is relative to the parent
		/// transform.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles
		{
			get => new Vector3(Mathf.Repeat(rotation.euler.x, 360), Mathf.Repeat(rotation.euler.y, 360), Mathf.Repeat(rotation.euler.z, 360));
			set => rotation.euler = value;
		}
		public Vector3 right => new Vector3((float)Math.Cos(rotation.euler.z * Math.PI / 180), (float)Math.Sin(rotation.euler.z * Math.PI / 180), 0);
		public void Rotate(Vector3 euler) => rotation.euler += euler;
		public void Translate(Vector3 translation) => position += translation;
	}

	// Holds euler angles, unwrapped: turning about z is all the scripts do.
	public struct Quaternion
	{
		public Vector3 euler;
		public static Quaternion AngleAxis(float angle, Vector3 axis) => new Quaternion { euler = axis * angle };
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		/// <summary>
		/// Vectors are compared exactly here; Unity's == treats vectors within a tiny distance as
		/// equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	// Maps screen to world one to one.
	public class Camera
	{
		public static readonly Camera main = new Camera();
		/// <summary>
		/// Both conversions return their input unchanged; Unity projects the point through the
		/// camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
		public Vector3 WorldToScreenPoint(Vector3 position) => position;
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static bool fullScreen = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static string openedURL;

		public static void OpenURL(string url)
		{
			// The URL is only recorded and printed here; Unity opens it.
			openedURL = url;
			Console.WriteLine("[OpenURL] " + url);
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
		public int sortingOrder;
		public Sprite sprite;
	}

	public class BoxCollider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Component { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static int loadedScene;

		// Every object not passed to DontDestroyOnLoad leaves; the host builds the scene of that index.
		public static void LoadScene(int sceneBuildIndex)
		{
			// Objects leave at once, and the new index is set before the call returns. Unity's
			// LoadScene finishes the load in the next frame.
			foreach (GameObject o in GameObject.scene.Where(o => !o.keep).ToList()) Object.Destroy(o);
			loadedScene = sceneBuildIndex;
			Console.WriteLine("[SceneManager] scene " + sceneBuildIndex + " loaded");
		}
	}
}

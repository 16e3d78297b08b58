/*
 * Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: own code
 * written from what the game's scripts call, and no more. It holds one loaded level of GameObjects
 * and runs its frames; Engine is the host's side of it (the example hands it the level table, runs
 * the frames and sets the pointer). Scenes and art aren't shipped, so the first GameObject.Find of a
 * name in a level makes a blank object of that name at the origin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static Action<int> LevelTable;
		public static int Level { get; private set; }
		public static IReadOnlyList<GameObject> Objects => objects;
		internal static double time;
		internal static int pendingLevel = -1;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> destroyed = new List<Component>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int frame;
		}

		// Empties the level and builds level n from the level table.
		public static void Load(int n)
		{
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			pendingLevel = -1;
			Level = n;
			LevelTable(n);
		}

		// One frame: Start, Update, coroutines, triggers, then the frame's Destroys and a pending LoadLevel.
		public static void Frame()
		{
			var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start", null);
			}
			foreach (MonoBehaviour b in behaviours.Where(b => !b.removed))
				Call(b, "Update", null);
			foreach (Routine r in routines.ToList())
			{
				if (r.owner.removed)
					routines.Remove(r);
				else if (frame >= r.frame && time + 1e-4 >= r.at)
					Resume(r);
			}
			// Unlike Unity, which needs a Rigidbody and a trigger collider and tests in 3D, here
			// any two active BoxColliders on different objects whose x-y boxes overlap both get
			// OnTriggerStay every frame, with no Enter or Exit.
			var boxes = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<BoxCollider>().ToList();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && Overlap(boxes[i].transform, boxes[j].transform))
					{
						boxes[i].gameObject.SendMessage("OnTriggerStay", boxes[j]);
						boxes[j].gameObject.SendMessage("OnTriggerStay", boxes[i]);
					}
			foreach (Component c in destroyed)
				Remove(c);
			destroyed.Clear();
			time += Step;
			frame++;
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		static bool Overlap(Transform a, Transform b)
		{
			Vector3 pa = a.position, pb = b.position;
			return Math.Abs(pa.x - pb.x) < (Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)) / 2
				&& Math.Abs(pa.y - pb.y) < (Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y)) / 2;
		}

		internal static void Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo method = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (value == null ? 0 : 1));
			method?.Invoke(method.IsStatic ? null : b, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = frame + 1;
			r.at = r.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
		}

		internal static void Destroy(Component c) => destroyed.Add(c);

		internal static void Remove(Component c)
		{
			c.gameObject.components.Remove(c);
			c.removed = true;
		}
	}

	public class Object
	{
		/// <summary>
		/// Unlike Unity, which also destroys GameObjects, this stub ignores anything that is not a
		/// Component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component c)
				Engine.Destroy(c);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Unlike Unity's Find, which returns only active objects, this one also returns inactive
		/// ones.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);

		public void SetActive(bool value) => activeSelf = value;

		// Scripts and colliders are there only where added; any other part is attached on first ask, as the scene held it.
		public T GetComponent<T>() where T : Component
		{
			T found = components.OfType<T>().FirstOrDefault();
			if (found != null || typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) || typeof(Collider).IsAssignableFrom(typeof(T)))
				return found;
			return AddComponent<T>();
		}

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Unity reports an error when no script has the method; here nothing happens.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool removed;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
	}

	public class Transform
	{
		readonly GameObject owner;
		internal Transform(GameObject owner) => this.owner = owner;
		public string name => owner.name;
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Unlike Unity, the parent's rotation and scale are ignored; only its position is
			// added.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
		public void Translate(Vector3 translation) => position = position + translation;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;
	}

	public static class Time
	{
		public static float time => (float)Engine.time;
		public static float deltaTime => Engine.Step;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();
		/// <summary>
		/// Returns the point unchanged, unlike Unity, which projects screen coordinates through the
		/// camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		// The device the game runs on: an Android phone unless set otherwise.
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 offset) ? offset : new Vector2(0, 0);
		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
	}

	public class Collider : Component
	{
	}

	// Its box is the object's position ± scale/2 in x and y.
	public class BoxCollider : Collider
	{
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) => this.type = type;
	}
}

// CollisionScript imports it; nothing of it is used.
namespace UnityEngine.UI
{
}

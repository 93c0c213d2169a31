// Stand-in for the Unity engine: the scene's objects, their components, the frame loop and the few engine services the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object obj)
		{
			// The object is removed at once, unlike Unity, which defers destruction to the end of
			// the frame; here Find and Scene stop seeing it right away.
			if (obj)
			{
				obj.destroyed = true;
				obj.Remove();
			}
		}

		public static void Destroy(Object obj, float t) { Application.Later(Application.destroys, t, () => Destroy(obj)); }

		internal virtual void Remove() { }
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> Scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			Scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			// Only Awake is called, unlike Unity, which also calls OnEnable when a script is added
			// to an active object.
			if (c is MonoBehaviour && activeSelf)
			{
				c.Call("Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return null;
		}

		public static GameObject Find(string name) { return Scene.Find(o => o.activeSelf && o.name == name); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				received |= c.Call(methodName, value);
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal IEnumerable<Component> Components() { return components.ToArray(); }

		internal void Detach(Component c) { components.Remove(c); }

		internal override void Remove()
		{
			Scene.Remove(this);
			foreach (Component c in Components())
			{
				Destroy(c);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal override void Remove() { gameObject.Detach(this); }

		internal bool Call(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return false;
			}
			ParameterInfo[] p = m.GetParameters();
			try
			{
				m.Invoke(this, p.Length == 0 ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture) });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
			return true;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return this && enabled && gameObject.activeSelf; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) { Application.Later(Application.invokes, time, () => { if (this) Call(methodName); }); }

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Application.coroutines.Add((this, routine));
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 forward
		{
			get
			{
				double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}

		public void Rotate(float x, float y, float z) { eulerAngles = new Vector3((eulerAngles.x + x) % 360f, (eulerAngles.y + y) % 360f, (eulerAngles.z + z) % 360f); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0f);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1f, fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		static KeyCode? released, up;

		// Stand-in only: the host releases a key, and GetKeyUp sees it in the next frame.
		public static void ReleaseKey(KeyCode key) { released = key; }

		public static bool GetKeyUp(KeyCode key) { return up == key; }

		internal static void NextFrame()
		{
			up = released;
			released = null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
		internal int scene;
	}

	public static class Application
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<(float at, Action act)> invokes = new List<(float, Action)>(), destroys = new List<(float, Action)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static AsyncOperation loading;

		public static AsyncOperation LoadLevelAsync(int index) { return loading = new AsyncOperation { scene = index }; }

		internal static void Later(List<(float at, Action act)> list, float t, Action act) { list.Add((Time.time + t, act)); }

		// Stand-in only: runs the given seconds of frames, each in Unity's order.
		public static void RunFrames(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--)
			{
				Input.NextFrame();
				Time.deltaTime = FrameTime * Time.timeScale;
				Time.time += Time.deltaTime;
				MonoBehaviour[] live = GameObject.Scene.SelectMany(o => o.Components()).OfType<MonoBehaviour>().ToArray();
				foreach (MonoBehaviour b in live)
				{
					if (b.isActiveAndEnabled && !b.started)
					{
						b.started = true;
						b.Call("Start");
					}
				}
				foreach (MonoBehaviour b in live)
				{
					if (b.isActiveAndEnabled)
					{
						b.Call("Update");
					}
				}
				RunDue(invokes);
				foreach ((MonoBehaviour owner, IEnumerator routine) c in coroutines.ToArray())
				{
					if (!c.owner || !c.owner.gameObject.activeSelf || !(c.routine.Current is AsyncOperation op && !op.isDone) && !c.routine.MoveNext())
					{
						coroutines.Remove(c);
					}
				}
				// The load advances a fixed 0.25 each frame and switches scene on the fourth
				// frame, unlike Unity, where progress follows the real loading work.
				if (loading != null && (loading.progress = Math.Min(1f, loading.progress + 0.25f)) >= 1f)
				{
					loading.isDone = true;
					AsyncOperation done = loading;
					loading = null;
					SceneManagement.SceneManager.LoadScene(done.scene);
				}
				RunDue(destroys);
			}
		}

		static void RunDue(List<(float at, Action act)> list)
		{
			foreach ((float at, Action act) due in list.ToArray())
			{
				if (due.at <= Time.time)
				{
					list.Remove(due);
					due.act();
				}
			}
		}
	}

	public class Camera : Behaviour { }

	public class Canvas : Behaviour { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// The empty body means no sound plays, unlike Unity.
		/// </summary>
		public void Play() { }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// Only sphere colliders on active objects are tested, unlike Unity, which tests every
		/// enabled collider.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction * (1f / direction.magnitude);
			foreach (GameObject o in GameObject.Scene)
			{
				SphereCollider c = o.activeSelf ? o.GetComponent<SphereCollider>() : null;
				if (c == null)
				{
					continue;
				}
				Vector3 to = c.transform.position - origin;
				float along = Vector3.Dot(to, dir), off = Vector3.Dot(to, to) - along * along;
				if (off > c.radius * c.radius)
				{
					continue;
				}
				float hit = along - (float)Math.Sqrt(c.radius * c.radius - off);
				if (hit >= 0f && hit <= maxDistance)
				{
					maxDistance = hit;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The build's scene list: each index's entry builds that scene's objects.
		public static Action[] scenes = new Action[0];

		/// <summary>
		/// The old scene is destroyed and the new one built within this call, unlike Unity, which
		/// completes the load in the next frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			foreach (GameObject o in GameObject.Scene.ToArray())
			{
				Object.Destroy(o);
			}
			scenes[sceneBuildIndex]();
		}
	}
}

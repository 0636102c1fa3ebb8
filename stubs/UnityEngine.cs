/*
 * A plain stand-in of the Unity engine, not Unity itself: only the members that the game's scripts
 * call, and the few that the host (the example, the tests) uses to build a scene and run its
 * frames. No renderer, and no physics beyond gravity and trigger boxes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).m_keep = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> s_scene = new List<GameObject>();
		internal List<Component> m_components = new List<Component>();
		internal bool m_keep, m_inScene = true;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			s_scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && m_inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return s_scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; Unity would also send OnEnable or OnDisable.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			m_components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in m_components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		internal bool m_awoken, m_started;
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.s_invokes.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component
	{
		private Transform m_parent;
		public Vector3 localPosition, eulerAngles;

		public Vector3 position
		{
			// A child's position adds only the parent's position; Unity also applies the parent's
			// rotation and scale.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value); }
		}

		public void SetParent(Transform parent)
		{
			Vector3 world = position;
			m_parent = parent;
			position = world;
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Rotate(Vector3 eulers)
		{
			// Angles add up raw and can go negative; Unity stores a quaternion and reads
			// eulerAngles back within 0 to 360.
			eulerAngles = eulerAngles + eulers;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0), forward = new Vector3(0, 0, 1), back = new Vector3(0, 0, -1),
			right = new Vector3(1, 0, 0), left = new Vector3(-1, 0, 0), up = new Vector3(0, 1, 0), down = new Vector3(0, -1, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1f;
	}

	public static class Input
	{
		public static bool[] mouseButtons = new bool[3];
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButton(int button) { return mouseButtons[button]; }

		public static float GetAxis(string axisName)
		{
			// An axis never set reads 0 here; Unity throws an ArgumentException for an axis that
			// is not set up.
			axes.TryGetValue(axisName, out float value);
			return value;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> s_values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return s_values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { s_values[key] = value; }

		// Values live in memory for the run: there is nothing to write.
		public static void Save() { }

		public static void DeleteAll() { s_values.Clear(); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Animator : Behaviour
	{
		public List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing is added; Unity adds the required component when the
		/// script is added.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	// The host's part of the engine: runs one frame of the scene.
	public static class Engine
	{
		internal static List<(MonoBehaviour target, string method, float time)> s_invokes = new List<(MonoBehaviour, string, float)>();
		private static HashSet<(Collider, Collider)> s_touching = new HashSet<(Collider, Collider)>();

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Component c in Live())
			{
				if (!c.m_awoken)
				{
					c.m_awoken = true;
					Send(c, "Awake");
				}
			}
			foreach (Component c in Live())
			{
				if (c is Behaviour b && b.enabled && !c.m_started)
				{
					c.m_started = true;
					Send(c, "Start");
				}
			}
			// FixedUpdate runs once per frame with the frame's deltaTime; Unity runs it on its own
			// fixed step, zero or more times a frame.
			SendToEnabled("FixedUpdate");
			Physics();
			SendToEnabled("Update");
			foreach (var invoke in s_invokes.ToArray())
			{
				if (invoke.time <= Time.time)
				{
					s_invokes.Remove(invoke);
					if (invoke.target.gameObject.m_inScene)
					{
						Send(invoke.target, invoke.method);
					}
				}
			}
		}

		internal static void Unload()
		{
			foreach (GameObject go in GameObject.s_scene)
			{
				go.m_inScene = go.m_keep;
			}
			GameObject.s_scene.RemoveAll(go => !go.m_keep);
		}

		private static IEnumerable<Component> Live()
		{
			foreach (GameObject go in GameObject.s_scene.ToArray())
			{
				foreach (Component c in go.m_components.ToArray())
				{
					if (go.activeInHierarchy)
					{
						yield return c;
					}
				}
			}
		}

		private static void SendToEnabled(string message)
		{
			foreach (Component c in Live())
			{
				if (c is Behaviour b && b.enabled && c.m_started)
				{
					Send(c, message);
				}
			}
		}

		private static void Send(Component c, string message, params object[] args)
		{
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length)
			{
				method.Invoke(c, args);
			}
		}

		private static void Physics()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (Component c in Live())
			{
				if (c is Rigidbody body && !body.isKinematic)
				{
					body.velocity = body.velocity + Vector3.down * (9.81f * Time.deltaTime);
					body.transform.Translate(body.velocity * Time.deltaTime);
				}
				if (c is Collider collider)
				{
					colliders.Add(collider);
				}
			}
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// A trigger pair is reported with no Rigidbody on either side; Unity sends
					// trigger messages only when one of the two has a Rigidbody.
					if ((a.isTrigger || b.isTrigger) && Overlap(a, b))
					{
						touching.Add((a, b));
					}
				}
			}
			HashSet<(Collider, Collider)> began = new HashSet<(Collider, Collider)>(touching);
			began.ExceptWith(s_touching);
			s_touching = touching;
			foreach ((Collider a, Collider b) in began)
			{
				foreach (Component c in a.gameObject.m_components.ToArray())
				{
					Send(c, "OnTriggerEnter", b);
				}
				foreach (Component c in b.gameObject.m_components.ToArray())
				{
					Send(c, "OnTriggerEnter", a);
				}
			}
		}

		private static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		private Dictionary<string, float> m_values = new Dictionary<string, float>();

		public bool SetFloat(string name, float value)
		{
			m_values[name] = value;
			return true;
		}

		public bool GetFloat(string name, out float value)
		{
			return m_values.TryGetValue(name, out value);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene last asked for, for the host to build.
		public static string loadedScene;

		public static void LoadScene(string sceneName)
		{
			// Unity loads the named scene, finishing in the next frame; here only the name is
			// recorded, and every object not kept leaves at once.
			loadedScene = sceneName;
			Engine.Unload();
		}
	}
}

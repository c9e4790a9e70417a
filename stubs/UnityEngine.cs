// A plain stand-in for the Unity engine, which no registry serves: only the members the game's
// scripts call, and Engine, which plays the player loop (messages, frames, level loads).
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics.Vector3;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
	/// <summary>Not Unity's: runs one frame, empties the scene, and holds the build's scene names.</summary>
	public static class Engine
	{
		public static List<string> scenes = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();

		public static void Frame()
		{
			foreach (AsyncOperation op in loads.ToArray())
			{
				op.progress = Math.Min(1f, op.progress + 0.25f);
				if (op.progress < 1f) continue;
				loads.Remove(op);
				Application.loadedLevelName = scenes[op.level];
			}
			foreach (string message in new[] { "Start", "FixedUpdate", "Update" })
				foreach (GameObject go in objects.ToArray())
					foreach (Component c in go.components.ToArray())
						if (go.activeSelf && (message != "Start" || !c.started))
						{
							if (message == "Start") c.started = true;
							c.Send(message);
						}
		}

		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray()) go.SetActive(false);
			objects.Clear();
			loads.Clear();
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeSelf) c.Enable();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T found) return found;
			return null;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (Component c in components.ToArray())
				if (value) c.Enable(); else c.Send("OnDisable");
		}
	}

	public class Component
	{
		public GameObject gameObject;
		internal bool awake, started;

		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		/// <summary>
		/// Removes the component at once and sends it no OnDisable or OnDestroy. Unity's Destroy
		/// waits until after the current Update loop and sends both.
		/// </summary>
		public static void Destroy(Component c) { c.gameObject.components.Remove(c); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in gameObject.components.ToArray()) received |= c.Send(methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Send(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
			return m != null;
		}

		internal void Enable()
		{
			if (!awake) Send("Awake");
			awake = true;
			Send("OnEnable");
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		const float Deg = MathF.PI / 180f;
		public Vector3 position;
		Quaternion rotation = Quaternion.Identity;

		public void Translate(Vector3 v) { position = (N)position + N.Transform(v, rotation); }
		public void Rotate(Vector3 e) { rotation *= Quaternion.CreateFromYawPitchRoll(e.y * Deg, e.x * Deg, e.z * Deg); }

		public void LookAt(Transform target)
		{
			N d = (N)target.position - position;
			rotation = Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Atan2(d.Y, MathF.Sqrt(d.X * d.X + d.Z * d.Z)), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator N(Vector3 v) { return new N(v.x, v.y, v.z); }
		public static implicit operator Vector3(N v) { return new Vector3(v.X, v.Y, v.Z); }

		public static float Distance(Vector3 a, Vector3 b) { return ((N)a - b).Length(); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			N d = (N)target - current;
			float length = d.Length();
			return length <= maxDistanceDelta ? target : (N)current + d / length * maxDistanceDelta;
		}

		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public class Animation : Component
	{
		public string clip;
		public void Play(string animation) { clip = animation; }
		/// <summary>
		/// Switches at once here, unlike Unity, which blends over 0.3 seconds by default. clip
		/// holds the last name played, whereas Unity's clip is the default AnimationClip.
		/// </summary>
		public void CrossFade(string animation) { clip = animation; }
		public void Stop() { clip = null; }
		public bool IsPlaying(string animation) { return clip == animation; }
	}

	public class AsyncOperation
	{
		public float progress;
		internal int level;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			Engine.loads.Add(op);
			return op;
		}
	}

	/// <summary>
	/// Fixed at 0.02 here, while Unity sets it each frame to the time the last frame took.
	/// </summary>
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key) { return prefs.GetValueOrDefault(key); }
		/// <summary>
		/// Writes nothing, so values live only in memory, unlike Unity, which keeps them on disk
		/// between runs.
		/// </summary>
		public static void Save() { }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine.UI
{
	public class Image : Component { public float fillAmount; }
}

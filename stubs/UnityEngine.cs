// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, the
// host's part (its list of scenes and the frames it runs). Objects are flat, with no parents, so a
// position is also the local position. Not Unity's code: written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the frames of the open scene. A scene's behaviours start as soon as it is loaded; a
	/// frame starts those not started yet, updates them, steps the coroutines, and at its end loads
	/// the scene that was asked for.
	/// </summary>
	public static class Engine
	{
		public const float Frame = 1f / 60;
		/// <summary>The scenes of the build, by index: a name and the code that builds them.</summary>
		public static (string name, Action build)[] scenes = new (string, Action)[0];
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool quit;
		internal static int pending = -1;
		static readonly List<(IEnumerator routine, float wait)> routines = new List<(IEnumerator, float)> ();

		/// <summary>Starts the engine afresh, as a new run does, on the given scenes.</summary>
		public static void Boot (params (string name, Action build)[] buildScenes)
		{
			scenes = buildScenes;
			quit = false;
			keys.Clear ();
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1;
			AudioListener.pause = false;
			Load (0);
		}

		public static void Load (int index)
		{
			pending = -1;
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			Console.WriteLine ("scene " + index + " " + scenes [index].name);
			scenes [index].build ();
			Time.deltaTime = Frame * Time.timeScale;
			StartBehaviours ();
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Frame); i > 0 && !quit; i--)
				Step ();
		}

		/// <summary>One frame of 1/60 s; the keys held in it are let go at its end.</summary>
		public static void Step ()
		{
			Time.deltaTime = Frame * Time.timeScale;
			StartBehaviours ();
			foreach (var b in Behaviours ().Where (b => b.started && b.Live ()))
				b.Call ("Update");
			for (int i = 0; i < routines.Count; i++) {
				var (routine, wait) = routines [i];
				if ((wait -= Time.deltaTime) > 0)
					routines [i] = (routine, wait);
				else if (routine.MoveNext ())
					routines [i] = (routine, WaitOf (routine.Current));
				else
					routines.RemoveAt (i--);
			}
			keys.Clear ();
			if (pending >= 0)
				Load (pending);
		}

		static List<MonoBehaviour> Behaviours () => objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();

		/// <summary>Starts the behaviours not started yet, so a loaded scene starts before its first input.</summary>
		static void StartBehaviours ()
		{
			foreach (var b in Behaviours ().Where (b => !b.started && b.Live ())) {
				b.started = true;
				b.Call ("Start");
			}
		}

		/// <summary>Runs the routine up to its first yield; the frames go on with the rest.</summary>
		internal static void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, WaitOf (routine.Current)));
		}

		static float WaitOf (object instruction) => (instruction as WaitForSeconds)?.seconds ?? 0;
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component> ();

		/// <summary>A new object goes into the open scene.</summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>Only active objects are found.</summary>
		public static GameObject Find (string name) => Engine.objects.Find (o => o.activeSelf && o.name == name);

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SetActive (bool value) => activeSelf = value;

		/// <summary>Calls the method of that name, private or not, on each of this object's
		/// behaviours that has it, with the value as its one argument when a value is given.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Call (methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Live () => enabled && gameObject.activeSelf;

		internal void Call (string methodName, params object[] args)
		{
			var method = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			method?.Invoke (this, args);
		}

		public void StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (routine);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public class Rigidbody : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
	}

	public class MeshRenderer : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public void Play () => isPlaying = true;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1280;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key) => Engine.keys.Contains (key);
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel (int index) => Engine.pending = index;

		public static void LoadLevel (string name)
		{
			int index = Array.FindIndex (Engine.scenes, s => s.name == name);
			if (index < 0)
				Console.WriteLine ("error: scene " + name + " is not in the build");
			else
				LoadLevel (index);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel (name);
			return new AsyncOperation ();
		}

		public static void OpenURL (string url) => Console.WriteLine ("open " + url);

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static bool HasKey (string key) => values.ContainsKey (key);

		public static int GetInt (string key) => values.TryGetValue (key, out int value) ? value : 0;

		public static void SetInt (string key, int value) => values [key] = value;
	}

	/// <summary>Counts scaled time, so it stalls while Time.timeScale is 0.</summary>
	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
	}
}

namespace UnityEngine.UI
{
	// LockInApps imports this namespace and uses none of its types.
	class Graphic
	{
	}
}

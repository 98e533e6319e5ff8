// Stand-in for the Unity engine (namespace UnityEngine), not the engine: only the members the game
// scripts call, plus Engine, Application.levels and Input.held for the host's part. Scenes are
// built in code, frames are run by Engine.Frame, and the renderer, browser and sound only report
// what they are asked through Debug.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) => o is not null && !o.destroyed;
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		readonly List<Component> components = new ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;

		public void SetActive (bool value) => activeSelf = value;

		public static GameObject Find (string name) => Engine.objects.Find (g => g.activeSelf && g.name == name);

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add (c);
			(c as MonoBehaviour)?.Call ("Awake");
			return c;
		}

		/// <summary>Calls the named method on each behaviour; true when any of them has it.</summary>
		public bool SendMessage (string methodName)
		{
			// A name no behaviour has just gives false here, unlike Unity's SendMessage, which
			// returns nothing and by default logs an error when there is no receiver.
			bool heard = false;
			foreach (var b in GetComponents<MonoBehaviour> ())
				heard |= b.Call (methodName);
			return heard;
		}

		internal void Destroy ()
		{
			destroyed = true;
			foreach (var c in components)
				c.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 position, localPosition, eulerAngles;

		/// <summary>
		/// Rotate here only adds each angle to eulerAngles and wraps with %, unlike Unity, which
		/// composes the rotation in local space.
		/// </summary>
		public void Rotate (float x, float y, float z)
		{
			eulerAngles = new Vector3 ((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (string methodName)
		{
			Engine.Step (this, (IEnumerator) GetType ().GetMethod (methodName, Engine.flags, Type.EmptyTypes).Invoke (this, null));
		}

		internal bool Call (string method)
		{
			var m = GetType ().GetMethod (method, Engine.flags, Type.EmptyTypes);
			m?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("AudioSource.Play: " + name);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	/// <summary>The engine's loop, run by the host: one call of Frame a frame.</summary>
	public static class Engine
	{
		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly List<GameObject> objects = new ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new ();

		public static void Frame ()
		{
			Time.time += Time.deltaTime;
			var all = objects.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToArray ();
			foreach (var b in all) {
				if (b && b.gameObject.activeSelf && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			}
			foreach (var b in all) {
				if (b && b.gameObject.activeSelf)
					b.Call ("Update");
			}
			foreach (var r in routines.ToArray ()) {
				if (r.owner && Time.time >= r.at) {
					routines.Remove (r);
					Step (r.owner, r.routine);
				}
			}
		}

		public static void Run (float seconds)
		{
			for (int i = (int) Math.Round (seconds / Time.deltaTime); i > 0; i--)
				Frame ();
		}

		/// <summary>Sends a message by name to the active objects of the loaded scene; true when one had it.</summary>
		public static bool Send (string message)
		{
			bool heard = false;
			foreach (var g in objects.ToArray ()) {
				if (g && g.activeSelf)
					heard |= g.SendMessage (message);
			}
			return heard;
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Unload ()
		{
			foreach (var g in objects)
				g.Destroy ();
			objects.Clear ();
			routines.Clear ();
		}
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// Every frame lasts exactly 1/60 s here, so Run(1) is 60 frames; in Unity deltaTime is
		/// measured and varies from frame to frame.
		/// </summary>
		public const float deltaTime = 1f / 60;
	}

	public static class Application
	{
		/// <summary>The build list: each scene's name and the host's code that builds its objects.</summary>
		public static (string name, Action build)[] levels = { };
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName => levels[loadedLevel].name;
		public static bool hasQuit { get; private set; }

		/// <summary>
		/// The new scene is built at once inside this call, whereas Unity finishes LoadLevel only
		/// at the next frame; LoadLevelAsync below is just as immediate and returns no
		/// AsyncOperation.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.Unload ();
			loadedLevel = index;
			levels[index].build ();
		}

		public static void LoadLevelAsync (string name) => LoadLevel (Array.FindIndex (levels, l => l.name == name));

		public static void OpenURL (string url) => Debug.Log ("Application.OpenURL: " + url);

		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Engine.Send ("OnApplicationQuit");
			hasQuit = true;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>The keys the host holds down.</summary>
		public static readonly HashSet<KeyCode> held = new ();

		public static bool GetKey (KeyCode key) => held.Contains (key);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius) => Debug.Log ($"Gizmos.DrawSphere: {color} at {center}, radius {radius}");
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public override string ToString () => $"({x}, {y}, {z})";
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color red => new (1, 0, 0, 1);
		public static Color green => new (0, 1, 0, 1);

		public override string ToString () => $"RGBA({r}, {g}, {b}, {a})";
	}
}

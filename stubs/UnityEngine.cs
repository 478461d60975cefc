// Stand-in for the Unity engine: the members the scripts call, and in Engine and Microphone.Hear
// what the engine and its host do unseen.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 { public float x, y, z; }
	public struct Quaternion { public static Quaternion identity => default; }
	public enum KeyCode { None, Escape = 27 }
	public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public class Transform { public Vector3 position; }

	public class Object
	{
		public string name;
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var go = new GameObject(from.name + "(Clone)");
			go.transform.position = position;
			foreach (var c in from.components) go.components.Add(c.CloneTo(go));
			return go;
		}
		/// <summary>
		/// Removes the object at once, unlike Unity, which delays destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object obj) => Engine.objects.Remove((GameObject)obj);
	}

	public class GameObject : Object
	{
		public Transform transform = new();
		internal List<Component> components = new();
		public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		internal Component CloneTo(GameObject go) { var c = (Component)MemberwiseClone(); c.gameObject = go; return c; }
		/// <summary>
		/// Finds only non-public instance methods, so a public Start, Update or OnMouseDown is
		/// never called, unlike Unity, which calls them whatever their access.
		/// </summary>
		internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);
	}

	public class AudioClip : Object
	{
		internal float[] data;
		public int samples => data.Length;
		public bool GetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length; i++) data[i] = this.data[(offsetSamples + i) % samples];
			return true;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true for good here, unlike Unity, where it turns false once the clip
		/// ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public static class Microphone
	{
		static AudioClip clip;
		static int position;
		/// <summary>
		/// deviceName and loop are ignored, unlike Unity, where a clip without loop stops recording
		/// when full.
		/// </summary>
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) => clip = new AudioClip { data = new float[lengthSec * frequency] };
		public static int GetPosition(string deviceName) => position;

		// The device: the host writes the samples it hears, looping over the clip.
		public static void Hear(float[] samples)
		{
			if (clip != null)
				foreach (var s in samples) { clip.data[position] = s; position = (position + 1) % clip.samples; }
		}
	}

	public static class Random
	{
		static System.Random rng = new();
		public static void InitState(int seed) => rng = new(seed);
		public static int Range(int min, int max) => rng.Next(min, max);
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Application
	{
		public static void Quit() => Engine.quit = true;
		public static void LoadLevel(string name) => Engine.next = name;
	}

	public static class Engine
	{
		public static Dictionary<string, System.Action> scenes = new();
		public static List<GameObject> objects = new();
		public static string scene;
		public static float time;
		public static KeyCode key;
		public static bool quit;
		internal static string next;
		static List<(IEnumerator routine, float at)> waiting = new();

		public static void Load(string name)
		{
			objects.Clear();
			waiting.Clear();
			next = null;
			scene = name;
			scenes[name]();
		}

		// Start once then Update on each script, the coroutines whose wait is over, the key up
		// again, and the scene that LoadLevel asked for.
		public static void Frame(float seconds)
		{
			time += seconds;
			foreach (var go in objects.ToArray())
				foreach (var c in go.components)
				{
					if (!c.started) { c.started = true; c.Send("Start"); }
					c.Send("Update");
				}
			foreach (var w in waiting.ToArray())
				if (time >= w.at) { waiting.Remove(w); Step(w.routine); }
			key = KeyCode.None;
			if (next != null) Load(next);
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext()) waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public static void Click(GameObject go) { foreach (var c in go.components) c.Send("OnMouseDown"); }
	}
}

// Stand-in for the Unity engine (Unity 4 API): objects, components, the scene, coroutines, time,
// saved preferences and resources. The host (example/) plays the engine's part and drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Renderer renderer => GetComponent<Renderer>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Animation animation => GetComponent<Animation>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public static GameObject Find(string name) => scene.Find(o => o.name == name);
		public static GameObject FindWithTag(string tag) => scene.Find(o => o.tag == tag);
		internal static void Clear() => scene.Clear();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Renderer renderer => gameObject.renderer;
		public GUITexture guiTexture => gameObject.guiTexture;
	}

	/// <summary>No parents here, so the local pose is the world pose.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion localRotation;
		public Vector3 localPosition { get => position; set => position = value; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly List<(IEnumerator routine, float resumeAt)> waiting = new List<(IEnumerator, float)>();

		/// <summary>Runs the routine to its first yield; Time.Advance resumes it when its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine) => Resume(routine);

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void ResumeDue()
		{
			foreach (var due in waiting.FindAll(w => w.resumeAt <= Time.time))
			{
				waiting.Remove(due);
				Resume(due.routine);
			}
		}

		internal static void StopAll() => waiting.Clear();
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float time;

		/// <summary>The host's frame step: dt seconds pass, scaled, and due coroutines resume.</summary>
		public static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			MonoBehaviour.ResumeDue();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; } = "";

		/// <summary>Empties the scene for the host to build the level in.</summary>
		public static void LoadLevel(string name)
		{
			GameObject.Clear();
			MonoBehaviour.StopAll();
			loadedLevelName = name;
		}
	}

	public static class Network
	{
		public static bool isServer;
		public static bool isClient;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	/// <summary>Textures from the Resources folder beside the program, found by name ignoring case.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources")))
				if (string.Equals(Path.GetFileNameWithoutExtension(file), path, StringComparison.OrdinalIgnoreCase))
					return new Texture { name = Path.GetFileNameWithoutExtension(file) };
			return null;
		}
	}
}

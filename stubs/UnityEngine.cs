// A plain stand-in for the Unity engine: what the scripts and the example call, and Engine, its frame loop. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one = new(1, 1, 1), left = new(-1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			var length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
		}
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Color
	{
		public float a;
		/// <summary>
		/// Only alpha is kept and r, g and b are dropped, unlike Unity's Color, which stores all
		/// four.
		/// </summary>
		public Color(float r, float g, float b, float a) => this.a = a;
	}

	public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public static class Time { public static float deltaTime, timeScale = 1; }

	public class Object
	{
		public string name;
		/// <summary>
		/// Only null counts as false here. Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object exists) => exists != null;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? (original as Component).gameObject;
			var copy = new GameObject(source.name);
			// Components are shallow copies. Fields that point at the source's own components are
			// redirected to the copies, but child objects are not copied, unlike Unity, which
			// clones the whole hierarchy.
			copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			Object InCopy(object value) => value == source ? copy : copy.components[source.components.IndexOf((Component)value)];
			foreach (var clone in copy.components)
			{
				clone.gameObject = copy;
				foreach (var field in clone.GetType().GetFields())
					if (field.GetValue(clone) is Component c && c.gameObject == source)
						field.SetValue(clone, InCopy(c));
			}
			copy.transform.position = position;
			return (T)InCopy(original);
		}

		/// <summary>
		/// Removal is immediate and works only on a GameObject, since casting a component throws.
		/// Unity defers destruction to the end of the frame and also accepts components.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Objects.Remove((GameObject)obj);

		public static T FindObjectOfType<T>() => Engine.Active<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components[^1];
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localScale = Vector3.one;
		Transform parentTransform;

		public Transform parent { get => parentTransform; set { var world = position; parentTransform = value; position = world; } }
		Vector3 origin => parentTransform == null ? default : parentTransform.position;
		public Vector3 position { get => origin + localPosition; set => localPosition = value - origin; }
		public void Translate(Vector3 translation) => localPosition += translation;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);
		public void Invoke(string methodName, float time) => Engine.Routines.Add(After(Engine.time + time, methodName));
		IEnumerator After(float due, string methodName)
		{
			while (Engine.time < due)
				yield return null;
			Call(methodName);
		}
		public void StartCoroutine(IEnumerator routine)
		{
			// Every yield waits exactly one frame, whatever value is yielded, whereas Unity
			// honours waits such as WaitForSeconds.
			if (routine.MoveNext())
				Engine.Routines.Add(routine);
		}
		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, value == null ? null : new[] { value });
		}
	}

	public class Collider2D : Component { public Vector3 size = Vector3.one; }
	public class Camera : Component { public static Camera main => FindObjectOfType<Camera>(); }
	public class AudioClip : Object { }
	public class Animator : Component { public void SetTrigger(string name) { } }
	public class ParticleSystem : Component { }

	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class Application
	{
		public static string identifier = "com.example.fishgame";
		public static void LoadLevel(int index) => Engine.Next = index;
		public static void OpenURL(string url) => Console.WriteLine(url);
		public static void Quit() => Engine.Quit = true;
	}

	public static class Engine
	{
		public static List<GameObject> Objects = new();
		public static int Scene, Next = -1;
		public static bool Quit;
		internal static float time;
		internal static List<IEnumerator> Routines = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		public static List<T> Active<T>() => Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		public static void Load(int index)
		{
			Objects.Clear();
			Routines.Clear();
			touching.Clear();
			Scene = index;
			Next = -1;
			Scenes.Build(index);
		}

		public static void Run(float seconds)
		{
			for (int frame = (int)MathF.Round(seconds * 50); frame > 0; frame--)
				Frame();
		}

		static void Frame()
		{
			if (Next >= 0)
				Load(Next);
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			var live = Active<MonoBehaviour>();
			foreach (var b in live.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Awake");
				b.Call("Start");
			}
			foreach (var b in live)
				b.Call("Update");
			foreach (var routine in Routines.ToList())
				if (!routine.MoveNext())
					Routines.Remove(routine);
			var colliders = Active<Collider2D>();
			foreach (var a in colliders)
				foreach (var b in colliders.Skip(colliders.IndexOf(a) + 1))
				{
					var d = a.transform.position - b.transform.position;
					if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || MathF.Abs(d.x) * 2 >= a.size.x + b.size.x || MathF.Abs(d.y) * 2 >= a.size.y + b.size.y)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						a.gameObject.SendMessage("OnTriggerEnter2D", b);
						b.gameObject.SendMessage("OnTriggerEnter2D", a);
					}
				}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Color color = new(1, 1, 1, 1);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { public static void LoadScene(int sceneBuildIndex) => Engine.Next = sceneBuildIndex; }
}

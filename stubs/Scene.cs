// Stand-in for the Unity engine, not Unity itself: the scene of GameObjects and their components,
// Instantiate and Destroy, Invoke and coroutines, and the frame loop that a host drives by hand.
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

		public static implicit operator bool(Object exists)
		{
			// Unity also gives false for a destroyed object; here only null is false.
			return !ReferenceEquals(exists, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach(Component component in source.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone is shallow, so list and object fields stay shared with the
				// prefab's component, whereas Unity copies them.
				Component twin = (Component)component.MemberwiseClone();
				twin.gameObject = copy;
				copy.components.Add(twin);
			}
			return copy;
		}

		public static void Destroy(Object obj, float t)
		{
			// Unlike Unity, the object only leaves the scene list, and passing a Component throws
			// on the cast.
			Engine.Schedule(t, () => GameObject.scene.Remove((GameObject)obj));
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.activeSelf && g.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(time, () => Engine.Call(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if(routine.MoveNext())
				Engine.Schedule(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// The step is fixed at 1/30 s, whereas Unity's varies from frame to frame.
		/// </summary>
		public static float deltaTime = 1f / 30;
		public static float fixedDeltaTime = 0.02f;
	}

	// The host's side of the engine: it builds a scene, sets Input, then runs frames.
	public static class Engine
	{
		static List<(float time, Action action)> schedule = new List<(float time, Action action)>();

		public static void Schedule(float delay, Action action)
		{
			schedule.Add((Time.time + delay, action));
		}

		public static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			GUI.drawn.Clear();
			List<GameObject> active = GameObject.scene.Where(g => g.activeSelf).ToList();
			List<MonoBehaviour> behaviours = active.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");
			foreach(var due in schedule.Where(s => s.time <= Time.time).OrderBy(s => s.time).ToList())
			{
				schedule.Remove(due);
				due.action();
			}
			foreach(Rigidbody body in active.SelectMany(g => g.components.OfType<Rigidbody>()))
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			foreach(MonoBehaviour behaviour in behaviours)
				Call(behaviour, "OnGUI");
			Input.mouseDown = false;
			Input.touches.Clear();
			Input.keysDown.Clear();
		}

		public static void Reset()
		{
			GameObject.scene.Clear();
			schedule.Clear();
			Time.time = 0;
			PlayerPrefs.prefs.Clear();
			GUI.drawn.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevel = -1;
		}
	}
}

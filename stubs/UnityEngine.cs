// Plain stand-in for the Unity engine, its UI, TextMeshPro and audio: only the members that src/
// calls, and the host's part of running scripts (Host): Awake then OnEnable when an object is or
// becomes active, and each frame Update on the active behaviours and one step of each coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public enum SystemLanguage { English, Japanese }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random sRandom = new System.Random();

		// The upper bound is exclusive; an empty range gives its lower bound.
		public static int Range(int minInclusive, int maxExclusive) =>
			maxExclusive <= minInclusive ? minInclusive : sRandom.Next(minInclusive, maxExclusive);
	}

	public static class Application
	{
		// Set by the host; at start from the system's language (LANG starting with ja: Japanese).
		public static SystemLanguage systemLanguage { get; set; } =
			(Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
		public static string persistentDataPath { get; set; } =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public class Object
	{
		internal bool mIsDestroyed;
		public string name { get; set; }

		// The first live component of type T on an active object, or null.
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in GameObject.sAll)
			{
				if (gameObject.activeSelf)
				{
					foreach (Component component in gameObject.mComponents)
					{
						if (component is T found)
						{
							return found;
						}
					}
				}
			}
			return null;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) =>
			(a is null || a.mIsDestroyed) ? (b is null || b.mIsDestroyed) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object obj && this == obj;
		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> sAll = new List<GameObject>();
		internal readonly List<Component> mComponents = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			sAll.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			mComponents.Add(component);
			if (activeSelf)
			{
				Host.Enable(component);
			}
			return component;
		}

		public void SetActive(bool value)
		{
			bool wasActive = activeSelf;
			activeSelf = value;
			if (value && !wasActive)
			{
				foreach (Component component in mComponents.ToArray())
				{
					Host.Enable(component);
				}
			}
		}

		// Calls the method of that name, private ones too, on every component of this object.
		public void SendMessage(string methodName)
		{
			foreach (Component component in mComponents.ToArray())
			{
				Host.Call(component, methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool mIsAwake;
		internal readonly List<IEnumerator> mCoroutines = new List<IEnumerator>();

		// Runs the routine to its first yield now, then one step a frame.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				mCoroutines.Add(routine);
			}
		}

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Call(this, methodName));
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1.0f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		private bool mIsPlaying;
		public AudioClip clip;

		public void Play()
		{
			mIsPlaying = true;
			Console.WriteLine("play " + clip.name);
		}

		public void Stop()
		{
			if (mIsPlaying)
			{
				Console.WriteLine("stop " + clip.name);
			}
			mIsPlaying = false;
		}
	}

	// The host's part: what Unity does around the scripts.
	public static class Host
	{
		private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
			| BindingFlags.DeclaredOnly | BindingFlags.DoNotWrapExceptions;

		// Destroys every object of the scene before, as loading a new scene does.
		public static void NewScene()
		{
			foreach (GameObject gameObject in GameObject.sAll)
			{
				gameObject.mIsDestroyed = true;
				gameObject.mComponents.ForEach(component => component.mIsDestroyed = true);
			}
			GameObject.sAll.Clear();
		}

		// One frame: Update on each active behaviour, then one step of its coroutines.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.sAll)
			{
				foreach (Component component in gameObject.mComponents)
				{
					if (gameObject.activeSelf && component is MonoBehaviour behaviour)
					{
						behaviours.Add(behaviour);
					}
				}
			}
			behaviours.ForEach(behaviour => Call(behaviour, "Update"));
			foreach (MonoBehaviour behaviour in behaviours)
			{
				foreach (IEnumerator routine in behaviour.mCoroutines.ToArray())
				{
					if (!routine.MoveNext())
					{
						behaviour.mCoroutines.Remove(routine);
					}
				}
			}
		}

		internal static void Enable(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				if (!behaviour.mIsAwake)
				{
					behaviour.mIsAwake = true;
					Call(behaviour, "Awake");
				}
				Call(behaviour, "OnEnable");
			}
		}

		// Calls a method without parameters, private ones too, as Unity's messages do.
		internal static object Call(object target, string methodName)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, Flags, Type.EmptyTypes);
				if (method != null)
				{
					return method.Invoke(target, null);
				}
			}
			return null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn;
	}
}

namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.MonoBehaviour
	{
		public string text;
	}
}

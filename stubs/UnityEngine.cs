// A plain stand-in for the Unity engine and the Boo runtime, not Unity: only the members that the scripts,
// the terminal player and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class GameObject
	{
		// The loaded scene's objects, in the order they were made.
		public static List<GameObject> all = new();

		public string name;

		public bool activeSelf;

		public List<Component> components = new();

		public GameObject(string name, bool active)
		{
			this.name = name;
			activeSelf = active;
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => all.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// The routines waiting in a yield: the name they were started with, and when they are due.
		internal List<(string name, IEnumerator routine, double due)> routines = new();

		public void StartCoroutine(IEnumerator routine) => Resume(null, routine);

		public void StartCoroutine(string methodName) => Resume(methodName, (IEnumerator)GetType().GetMethod(methodName).Invoke(this, null));

		public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.name == methodName);

		internal void Resume(string name, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				// Only a WaitForSeconds may be yielded here; a yield of null throws, where Unity
				// waits one frame.
				routines.Add((name, routine, Engine.time + ((WaitForSeconds)routine.Current).seconds));
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random random = new();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in PlayerPrefs.txt in the working folder, a "key=value" a line.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		public static int GetInt(string key) => Values().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			File.WriteAllLines("PlayerPrefs.txt", values.Select(v => v.Key + "=" + v.Value));
		}

		static Dictionary<string, int> Values() => values ??= File.Exists("PlayerPrefs.txt") ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=')).ToDictionary(v => v[0], v => int.Parse(v[1])) : new();
	}

	// Not Unity's API: one frame of what the Unity player does, called by the terminal player and the tests.
	public static class Engine
	{
		// The scaled time, in seconds.
		internal static double time;

		public static void Step(float seconds)
		{
			if (SceneManager.asked != null)
			{
				GameObject.all.Clear();
				SceneManager.activeSceneName = SceneManager.asked;
				SceneManager.asked = null;
				SceneManager.build(SceneManager.activeSceneName);
			}
			time += seconds * Time.timeScale;
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())
				{
					if (!gameObject.activeSelf)
					{
						continue;
					}
					if (!script.started)
					{
						script.started = true;
						if (Call(script, "Start") is IEnumerator routine)
						{
							script.StartCoroutine(routine);
						}
					}
					Call(script, "Update");
					foreach (var waiting in script.routines.Where(r => r.due <= time).ToArray())
					{
						if (script.routines.Remove(waiting))
						{
							script.Resume(waiting.name, waiting.routine);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only public Start and Update are found here; Unity calls private ones as well.
		/// </summary>
		static object Call(MonoBehaviour script, string method) => script.GetType().GetMethod(method)?.Invoke(script, null);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;

		public Color color;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Button : Component
	{
		public bool interactable = true;

		public Action onClick;

		public void Click()
		{
			if (interactable && gameObject.activeSelf)
			{
				// With no listener set this throws, where Unity's empty onClick does nothing.
				onClick();
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		public static string activeSceneName;

		// The player's hook that builds a scene by its name.
		public static Action<string> build;

		// The scene asked for, built in the next frame.
		internal static string asked;

		public static void LoadScene(string sceneName, LoadSceneMode mode) => asked = sceneName;
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, object right) => left + right;
	}
}

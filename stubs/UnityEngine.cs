// Stand-in for the Unity engine and Unity Ads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Does nothing here; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {}
	}

	public class GameObject : Object {
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			component.Call("Awake");
			component.Invoke("Start", 0);
			return component;
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;

		public void Invoke(string methodName, float time) {
			PlayerLoop.pending.Add((PlayerLoop.time + time, () => Call(methodName)));
		}

		internal void Call(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	// Calls run in game-time order, without waiting.
	public static class PlayerLoop {
		public static float time;
		public static List<(float at, Action call)> pending = new();

		public static void Run(float seconds) {
			float end = time + seconds;
			while (pending.Any(p => p.at <= end)) {
				var due = pending.MinBy(p => p.at);
				pending.Remove(due);
				time = due.at;
				due.call();
			}
			time = end;
		}
	}

	// In memory, so each run is a fresh install.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new();

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application {
		public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
		/// <summary>
		/// Only logs here; Unity replaces the current scene with the named one.
		/// </summary>
		public static void LoadLevel(string name) => Debug.Log("LoadLevel: " + name);
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show() => Debug.Log("Unity Ads: ad shown");
	}
}

// Stand-in for the Unity engine's services and built-in components (not Unity itself): time, saved
// preferences, log, application and scene requests, sound, animation, navigation, GUI and UI text.
// Requests that only the engine could carry out are recorded where the host can read them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void Save() { }
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "Level";
		/// <summary>Not Unity API: each request, in order, for the host to read.</summary>
		public static readonly List<string> requests = new List<string>();

		public static void LoadLevel(int index) => Load("LoadLevel " + index);
		public static void LoadLevelAsync(string name) => Load("LoadLevelAsync " + name);
		public static void OpenURL(string url) => requests.Add("OpenURL " + url);
		public static void Quit() => requests.Add("Quit");

		static void Load(string request)
		{
			requests.Add(request);
			Engine.loading = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.GetValueOrDefault(name);
		public void SetTrigger(string name) => parameters[name] = true;
	}

	public class Font : Object { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI
	{
		public static Color color;
		public static GUISkin skin = new GUISkin();
		/// <summary>Not Unity API: what Box drew this frame, for the host to read.</summary>
		public static readonly List<(string text, Color color)> drawn = new List<(string, Color)>();

		public static void Box(Rect position, string text) => drawn.Add((text, color));
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		/// <summary>Not Unity API: the scenes loaded additively, for the host to read.</summary>
		public static readonly List<string> scenes = new List<string>();

		public static void LoadSceneAsync(string sceneName, LoadSceneMode mode) => scenes.Add(sceneName);
		public static void UnloadScene(string sceneName) => scenes.Remove(sceneName);
	}
}

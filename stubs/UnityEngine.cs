// Stand-in for the Unity engine's object model (not Unity itself): objects, components, messages,
// coroutines and, in Engine, the frame loop that the host runs in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is not null) Engine.doomed[obj] = Math.Min(Engine.doomed.GetValueOrDefault(obj, float.MaxValue), Time.time + t);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned in this stub; any other Object leaves from null and
			// the next line throws, unlike Unity, which clones any Object.
			var from = original as GameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, activeSelf = from.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in from.components) copy.Add(c.Copy());
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Only the flag changes in this stub: no OnEnable or OnDisable is called, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

		public void SendMessage(string methodName, object value)
		{
			// A message that no component handles is dropped silently in this stub, while Unity's
			// default logs an error.
			if (!this || !activeSelf) return;
			foreach (var c in components.ToArray()) (c as MonoBehaviour)?.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine) => Step(routine);

		void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}

		internal void StepRoutines()
		{
			var due = routines.FindAll(r => r.until <= Time.time);
			routines.RemoveAll(r => r.until <= Time.time);
			foreach (var r in due) Step(r.routine);
		}

		internal void Call(string method, params object[] args)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			copy.routines = new List<(IEnumerator, float)>();
			return copy;
		}
	}

	/// <summary>Not Unity API: the host's frame loop, in the engine's place.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		internal static bool loading;

		/// <summary>Builds the level; called again after a level load has dropped the old one.</summary>
		public static Action Level;

		/// <summary>Runs one frame of the given unscaled seconds: Start, Update, coroutines, OnGUI, due destroys, level load.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Live()) if (!b.started && b.enabled) { b.started = true; b.Call("Start"); }
			foreach (var b in Live()) if (b.started && b.enabled) b.Call("Update");
			foreach (var b in Live()) b.StepRoutines();
			GUI.drawn.Clear();
			foreach (var b in Live()) if (b.enabled) b.Call("OnGUI");
			foreach (var d in new List<KeyValuePair<Object, float>>(doomed))
			{
				if (d.Value > Time.time) continue;
				doomed.Remove(d.Key);
				Drop(d.Key);
			}
			if (loading)
			{
				loading = false;
				Clear();
				Level?.Invoke();
			}
		}

		/// <summary>Drops every object, as a new level does.</summary>
		public static void Clear()
		{
			foreach (var o in objects.ToArray()) Drop(o);
			doomed.Clear();
		}

		static void Drop(Object o)
		{
			o.destroyed = true;
			if (o is GameObject go) { objects.Remove(go); go.components.ForEach(c => c.destroyed = true); }
		}

		static List<MonoBehaviour> Live()
		{
			var live = new List<MonoBehaviour>();
			foreach (var o in objects.ToArray())
				if (o && o.activeSelf)
					foreach (var c in o.components) if (c is MonoBehaviour b && b) live.Add(b);
			return live;
		}
	}
}

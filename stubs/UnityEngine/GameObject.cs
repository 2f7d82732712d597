// A stand-in for the Unity engine, which can't be had here: game objects, their components and
// the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		bool active = true;
		public readonly List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>Turning an object off stops the coroutines of its scripts.</summary>
		public void SetActive(bool value)
		{
			if (!value)
				foreach (Component c in components)
					(c as MonoBehaviour)?.StopAllCoroutines();
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		/// <summary>Runs the routine to its first yield; the engine resumes it later.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			if (c.Step()) routines.Add(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in routines) c.stopped = true;
			routines.Clear();
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		// The objects here have no parents, so local and world places are one.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
		internal bool stopped;

		/// <summary>Runs to the next yield; false once the routine has ended.</summary>
		internal bool Step()
		{
			if (!routine.MoveNext()) return false;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Engine.now + (wait == null ? 0 : wait.seconds);
			frame = Engine.frame;
			return true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

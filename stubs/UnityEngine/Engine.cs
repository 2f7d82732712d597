// A stand-in for the Unity engine, which can't be had here: the frame loop that the host runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The objects of the scene that is open.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		/// <summary>The host builds scene n here when a script loads a level.</summary>
		public static Action<int> loadScene;
		public static Action quit;
		internal static int pendingLevel = -1;
		internal static double now;
		internal static int frame;
		static readonly List<GameObject> inside = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Puts scene n in place of the open one, whose started scripts hear OnDestroy, as in Unity.</summary>
		public static void Load(int level)
		{
			foreach (GameObject o in scene) o.SetActive(false);
			foreach (MonoBehaviour m in Scripts()) if (m.started) Invoke(m, "OnDestroy");
			scene = new List<GameObject>();
			inside.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			loadScene(level);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>One frame of Time.deltaTime game time.</summary>
		public static void Frame()
		{
			Send("FixedUpdate");
			foreach (GameObject o in scene)
				if (o.activeSelf && o.rigidbody != null && o.rigidbody.constraints == RigidbodyConstraints.None)
					o.transform.position = o.transform.position + o.rigidbody.velocity * Time.deltaTime;
			foreach (GameObject o in inside.ToArray()) Send(o, "OnTriggerStay");
			Send("Update");
			foreach (MonoBehaviour m in Scripts())
				foreach (Coroutine c in m.routines.ToArray())
					if (!c.stopped && m.gameObject.activeSelf && frame > c.frame && now + Time.deltaTime >= c.resumeAt - 1e-6)
						if (!c.Step()) m.routines.Remove(c);
			Send("LateUpdate");
			now += Time.deltaTime;
			frame++;
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		/// <summary>Something enters the trigger on o: OnTriggerEnter now, OnTriggerStay each frame.</summary>
		public static void Enter(GameObject o)
		{
			Send(o, "OnTriggerEnter");
			if (!inside.Contains(o)) inside.Add(o);
		}

		public static void Exit(GameObject o)
		{
			inside.Remove(o);
			Send(o, "OnTriggerExit");
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in scene)
				foreach (Component c in o.components)
					if (c is MonoBehaviour m) all.Add(m);
			return all;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour m in Scripts()) Call(m, message);
		}

		static void Send(GameObject o, string message)
		{
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour m) Call(m, message);
		}

		/// <summary>Calls a message by name, as Unity does; Start first, once.</summary>
		static void Call(MonoBehaviour m, string message)
		{
			if (!m.gameObject.activeSelf || !m.enabled) return;
			if (!m.started)
			{
				m.started = true;
				Call(m, "Start");
			}
			Invoke(m, message);
		}

		static void Invoke(MonoBehaviour m, string message)
		{
			MethodInfo method = Method(m.GetType(), message);
			// As in Unity, an error in one script is logged and the others go on.
			try { method?.Invoke(m, null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!messages.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(type, name)] = method;
			}
			return method;
		}
	}
}

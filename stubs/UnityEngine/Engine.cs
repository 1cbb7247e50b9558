// Stand-in for the Unity engine (the host, not rebuilt): the host's frame step, scene reset and asset database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static GameObject[] Scene()
		{
			return objects.Where(g => g.activeInHierarchy).ToArray();
		}

		public static void Reset()
		{
			objects.Clear();
			Resources.assets.Clear();
			Input.Reset();
			Time.Reset();
			Screen.width = 800;
			Screen.height = 480;
			Screen.dpi = 160;
		}

		/// <summary>
		/// Runs FixedUpdate exactly once per step, with the same deltaTime as Update. Unity runs
		/// FixedUpdate zero or more times per frame at a fixed timestep.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.Advance(seconds);
			Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				foreach (Routine r in b.routines.ToArray())
					if (b.gameObject.activeInHierarchy && Time.time >= r.resumeAt && !r.Next())
						b.routines.Remove(r);
			Broadcast("OnGUI");
			foreach (Player p in Object.FindObjectsOfType<Player>())
				p.Advance(Time.deltaTime);
			Input.EndFrame();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (!b.enabled || !b.gameObject.activeInHierarchy)
					continue;
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
				if (b.enabled && b.gameObject.activeInHierarchy)
					Call(b, message);
			}
		}

		internal static void Call(Component c, string name, object arg = null)
		{
			if (!methods.TryGetValue((c.GetType(), name), out MethodInfo m))
			{
				for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(c.GetType(), name)] = m;
			}
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object asset) ? asset : null;
		}

		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			if (asset is GameObject go)
				go.asset = true;
		}
	}
}

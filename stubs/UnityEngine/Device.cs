// Stand-in for the Unity engine (the host, not rebuilt): screen, time and the device's input; the setters are the host's.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { B, Escape, LeftShift, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Screen
	{
		/// <summary>
		/// These can be set here, unlike Unity, where Screen sizes and dpi are read-only and come
		/// from the device.
		/// </summary>
		public static int width { get; set; }
		public static int height { get; set; }
		public static float dpi { get; set; }
	}

	public static class Time
	{
		internal static double time;

		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; }
		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			realtimeSinceStartup += seconds;
		}

		internal static void Reset()
		{
			time = deltaTime = realtimeSinceStartup = 0;
			timeScale = 1;
		}
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>();
		static HashSet<string> up = new HashSet<string>();

		/// <summary>
		/// Has a setter here; in Unity it is read-only.
		/// </summary>
		public static bool touchSupported { get; set; }
		public static Vector3 mousePosition { get; set; }
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static void SetTouches(params Touch[] current)
		{
			touches = current;
			if (current.Length > 0)
				mousePosition = new Vector3(current[0].position.x, current[0].position.y, 0);
		}

		public static void SetKey(string name, bool pressed)
		{
			if (pressed ? held.Add(name) : held.Remove(name))
				(pressed ? down : up).Add(name);
		}

		public static void SetKey(KeyCode key, bool pressed) { SetKey(key.ToString(), pressed); }
		public static void SetMouseButton(int button, bool pressed) { SetKey("mouse " + button, pressed); }

		public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains("mouse " + button); }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			touches = touches.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				.Select(t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary }).ToArray();
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			touches = new Touch[0];
			mousePosition = Vector3.zero;
			touchSupported = false;
		}
	}
}

// Stand-in for the Unity engine: input, fed from outside by the host (the start program).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { A }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public static class Input
	{
		static bool held, down, up, touching;
		static Vector3 mouse;
		static Vector2 scroll;
		static Touch touch;
		static HashSet<string> keys = new HashSet<string>();

		public static Vector3 mousePosition { get { return mouse; } }
		public static Vector2 mouseScrollDelta { get { return scroll; } }
		/// <summary>
		/// At most one touch exists here; Unity reports every finger.
		/// </summary>
		public static int touchCount { get { return touching ? 1 : 0; } }
		/// <summary>
		/// Only button 0 is tracked; any other button always reads false, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static Touch GetTouch(int index)
		{
			if (index != 0 || !touching) throw new ArgumentException("Index out of bounds.");
			return touch;
		}

		// Fed by the host before a frame.
		public static void Mouse(bool button, float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			down = button && !held;
			up = !button && held;
			held = button;
		}

		// A finger also drives the mouse, as on a phone.
		public static void Finger(TouchPhase phase, float x, float y)
		{
			touch.deltaPosition = phase == TouchPhase.Began ? new Vector2(0, 0) : new Vector2(x - touch.position.x, y - touch.position.y);
			touch.position = new Vector2(x, y);
			touch.phase = phase;
			touching = true;
			Mouse(phase != TouchPhase.Ended, x, y);
		}

		public static void Key(string name) { keys.Add(name); }
		public static void Scroll(float delta) { scroll = new Vector2(0, delta); }

		internal static void EndFrame()
		{
			down = up = false;
			keys.Clear();
			scroll = new Vector2(0, 0);
			touching = touching && touch.phase != TouchPhase.Ended;
			touch.phase = TouchPhase.Stationary;
			touch.deltaPosition = new Vector2(0, 0);
		}

		internal static void Clear()
		{
			EndFrame();
			held = touching = false;
		}
	}
}

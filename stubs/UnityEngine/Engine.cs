// Stand-in for the Unity engine: the player loop that the host (the start program) drives,
// cloning, destroying, scene loading and the text renderer behind `show`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		internal static string pendingLevel;
		/// <summary>Objects made while this is set are prefabs: outside the scene.</summary>
		public static bool buildingPrefabs;
		/// <summary>Builds the named scene; set by the host.</summary>
		public static Action<string> sceneLoader;

		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			pendingLevel = null;
			Input.Clear();
		}

		public static GameObject Clone(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject clone = CloneTree(original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (object value in map.Values)
			{
				if (!(value is Component) || value is Transform) continue;
				// As in Unity's Instantiate, references to objects inside the cloned tree are
				// pointed at their copies; here every field of each copied component is walked,
				// private ones included, and arrays and generic lists are replaced by remapped
				// copies.
				for (Type t = value.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(value, Remap(f.GetValue(value), map));
			}
			AwakeTree(clone);
			return clone;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = original.transform is RectTransform ? new GameObject(original.name, typeof(RectTransform)) : new GameObject(original.name);
			go.tag = original.tag;
			go.layer = original.layer;
			go.activeSelfFlag = original.activeSelfFlag;
			map[original] = go;
			map[original.transform] = go.transform;
			go.transform.SetParent(parent);
			go.transform.position = original.transform.position;
			go.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)c.Copy();
				copy.gameObject = go;
				copy.order = Component.created++;
				if (copy is MonoBehaviour)
				{
					((MonoBehaviour)copy).awoken = false;
					((MonoBehaviour)copy).started = false;
				}
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform.children)
				CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Object && map.ContainsKey(value)) return map[value];
			if (value is Array)
			{
				Array copy = (Array)((Array)value).Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void AwakeTree(GameObject go)
		{
			if (!go.inScene || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Awake(c);
			foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour script = c as MonoBehaviour;
			if (script == null || script.awoken) return;
			script.awoken = true;
			Call(script, "Awake");
		}

		static void Call(MonoBehaviour script, string method)
		{
			MethodInfo m = null;
			// Only parameterless methods are found and their result is dropped, so a Start that
			// returns IEnumerator runs none of its body here, where Unity would run it as a
			// coroutine.
			for (Type t = script.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null) return;
			try
			{
				m.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				// The exception is printed to standard output as its type and message, and the
				// frame goes on with the next script.
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) scripts.Add((MonoBehaviour)c);
			scripts.Sort((a, b) => a.order.CompareTo(b.order));
			return scripts;
		}

		static bool Runs(MonoBehaviour s) { return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy; }

		/// <summary>One frame: Start for new scripts, then FixedUpdate, then Update, then scene loads.</summary>
		public static void Frame()
		{
			foreach (MonoBehaviour s in Scripts())
				if (!s.started && Runs(s))
				{
					s.started = true;
					Call(s, "Start");
				}
			// FixedUpdate runs exactly once per frame, where Unity runs it as often as the elapsed
			// time calls for.
			foreach (MonoBehaviour s in Scripts())
				if (s.started && Runs(s)) Call(s, "FixedUpdate");
			DestroyQueued();
			foreach (MonoBehaviour s in Scripts())
				if (s.started && Runs(s)) Call(s, "Update");
			DestroyQueued();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects)
					if (go.transform.parent == null && !go.kept) MarkDestroyed(go);
				objects.RemoveAll(o => o.destroyed);
				sceneLoader(level);
			}
			Input.EndFrame();
		}

		// Objects destroyed in FixedUpdate are gone before Update; those destroyed in Update, at the end of the frame.
		static void DestroyQueued()
		{
			foreach (GameObject go in destroyQueue.ToArray()) MarkDestroyed(go);
			destroyQueue.Clear();
			objects.RemoveAll(o => o.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			foreach (Transform child in go.transform.children.ToArray()) MarkDestroyed(child.gameObject);
		}

		static string F(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

		/// <summary>The renderer: the main camera, the shown texts and the sprites in view, top to bottom.</summary>
		public static List<string> Show()
		{
			List<string> lines = new List<string>();
			Camera cam = Camera.main;
			lines.Add("camera " + F(cam.transform.position.x) + " " + F(cam.transform.position.y));
			List<KeyValuePair<Vector2, string>> sprites = new List<KeyValuePair<Vector2, string>>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					UnityEngine.UI.Text text = c as UnityEngine.UI.Text;
					if (text != null && text.enabled && !string.IsNullOrEmpty(text.text)) lines.Add("text " + text.text.Replace("\n", "\\n"));
					SpriteRenderer sr = c as SpriteRenderer;
					if (sr == null || !sr.enabled) continue;
					// Unlike a Unity renderer, only the centre counts: a sprite is in view when
					// its position falls on the screen, and its size, z and sorting order are
					// ignored.
					Vector3 p = cam.WorldToScreenPoint(go.transform.position);
					float x = (float)Math.Round(p.x), y = (float)Math.Round(p.y);
					if (x < 0 || x > Screen.width || y < 0 || y > Screen.height) continue;
					string line = "sprite " + go.name + " " + F(x) + " " + F(y);
					if (sr.color.r != 1f || sr.color.g != 1f || sr.color.b != 1f)
						line += " color " + sr.color.r.ToString("0.00", CultureInfo.InvariantCulture) + " " + sr.color.g.ToString("0.00", CultureInfo.InvariantCulture) + " " + sr.color.b.ToString("0.00", CultureInfo.InvariantCulture);
					sprites.Add(new KeyValuePair<Vector2, string>(new Vector2(x, y), line));
				}
			}
			foreach (KeyValuePair<Vector2, string> s in sprites.OrderByDescending(s => s.Key.y).ThenBy(s => s.Key.x)) lines.Add(s.Value);
			return lines;
		}
	}
}

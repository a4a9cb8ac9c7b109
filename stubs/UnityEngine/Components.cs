// Stand-in for the Unity engine: camera, sprites, text assets, resources and the application.
using System;
using System.IO;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 30;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float PixelsPerUnit { get { return Screen.height / (2 * orthographicSize); } }

		/// <summary>
		/// Unlike Unity, the camera is taken as orthographic and looking along +z: rotation, rect
		/// and projection are ignored.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pixel)
		{
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (pixel.x - Screen.width / 2f) / PixelsPerUnit, p.y + (pixel.y - Screen.height / 2f) / PixelsPerUnit, p.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector3((world.x - p.x) * PixelsPerUnit + Screen.width / 2f, (world.y - p.y) * PixelsPerUnit + Screen.height / 2f, world.z - p.z);
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class Canvas : Behaviour
	{
	}

	public class TouchScreenKeyboard
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads only Resources/&lt;path&gt;.txt beside the program, as a TextAsset; the type
		/// argument is ignored.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			TextAsset asset = new TextAsset();
			asset.text = File.ReadAllText(file);
			return asset;
		}
	}

	public static class Application
	{
		/// <summary>The folder named by the setting PERSISTENT_DATA_PATH, else one under the user's home.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "lettergame");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public int fontSize;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class BlurOptimized : UnityEngine.Behaviour
	{
		public int downsample;
	}
}

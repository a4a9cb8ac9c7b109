// Stand-in for the Unity engine: objects, game objects, components, transforms and scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName;
		internal Object Copy() { return (Object)MemberwiseClone(); }
		public virtual string name { get { return objName; } set { objName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject can be cloned here, since any other Object fails the cast; Unity also
		/// accepts a component and returns the matching component on the cloned object.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object { return (T)(Object)Engine.Clone((GameObject)(Object)original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			return clone;
		}
		/// <summary>
		/// Only GameObjects are queued for destruction and anything else is ignored, whereas Unity
		/// also destroys a component passed here.
		/// </summary>
		public static void Destroy(Object obj) { if (obj is GameObject) Engine.destroyQueue.Add((GameObject)obj); }
		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene, kept, activeSelfFlag = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			inScene = !Engine.buildingPrefabs;
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeSelf { get { return activeSelfFlag; } }
		public bool active { get { return activeSelfFlag; } set { SetActive(value); } }
		public bool activeInHierarchy { get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			activeSelfFlag = value;
			if (value && inScene) Engine.AwakeTree(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T) return c as T;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type) return c;
			return null;
		}
		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}
		public T GetComponentInParent<T>() where T : class
		{
			T found = GetComponent<T>();
			return found != null || transform.parent == null ? found : transform.parent.gameObject.GetComponentInParent<T>();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (inScene && activeInHierarchy) Engine.Awake(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal static int created;
		internal int order = created++;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent { get; private set; }
		/// <summary>
		/// Always the identity rotation, unlike Unity, which returns the transform's actual world
		/// rotation.
		/// </summary>
		public Quaternion rotation { get { return Quaternion.identity; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			// World position is the parent's position plus the local offset, with no parent
			// rotation or scale applied as Unity applies them.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
			position = world;
		}
		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}

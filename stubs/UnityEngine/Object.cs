// Stand-in for the Unity engine (the host, not rebuilt): objects, GameObjects, components and Instantiate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool Alive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; any other object throws an invalid cast,
			// whereas Unity also clones single components.
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(null, copies);
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					// Only public instance fields are copied, with references into the copied
					// hierarchy pointed at their copies. Unity also copies private fields marked
					// SerializeField.
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					{
						object value = field.GetValue(pair.Key);
						field.SetValue(pair.Value, value is Object o && copies.ContainsKey(o) ? copies[o] : value);
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.activeSelf = true;
			copy.Activate();
			return copy;
		}

		/// <summary>
		/// Takes effect at once and calls no OnDestroy. Unity delays destruction to the end of the
		/// frame and calls OnDestroy.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				go.SetActive(false);
				go.transform.parent = null;
				go.Forget();
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.Scene().SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset;

		public bool activeSelf { get; internal set; } = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !asset && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			c.Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			if (activeInHierarchy)
			{
				found.AddRange(components.OfType<T>());
				foreach (Transform child in transform.children)
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				Activate();
			else if (was && !activeInHierarchy)
				Deactivate();
		}

		/// <summary>
		/// A message that no component handles is silently ignored here; Unity by default logs an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					Engine.Call(c, methodName, value);
		}

		/// <summary>
		/// Matches the whole name only; Unity also accepts a slash-separated path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.Scene().FirstOrDefault(g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Scene().Where(g => g.tag == tag).ToArray();
		}

		internal void Activate()
		{
			foreach (Component c in components.ToArray())
				c.Wake();
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					child.gameObject.Activate();
		}

		void Deactivate()
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour m)
					m.routines.Clear();
				if (c is Behaviour b && b.enabled && b.awoken)
					Engine.Call(b, "OnDisable");
			}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Deactivate();
		}

		internal void Forget()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Forget();
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name) { activeSelf = activeSelf, tag = tag };
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				copies[c] = cc;
				if (c is Behaviour b)
					((Behaviour)cc).isEnabled = b.isEnabled;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform, copies);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal void Wake()
		{
			if (!gameObject.activeInHierarchy)
				return;
			if (!awoken)
			{
				awoken = true;
				Engine.Call(this, "Awake");
			}
			if (this is Behaviour b && b.isEnabled && gameObject.activeInHierarchy)
				Engine.Call(this, "OnEnable");
		}
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy)
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Routine> routines = new List<Routine>();
		internal bool started;

		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Routine r = new Routine { steps = routine };
			if (r.Next())
				routines.Add(r);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	class Routine
	{
		internal System.Collections.IEnumerator steps;
		internal double resumeAt;

		internal bool Next()
		{
			if (!steps.MoveNext())
				return false;
			resumeAt = Time.time + (steps.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

// Stand-in for the Unity engine's scene objects: Object (with Unity's null rule), GameObject,
// Component, MonoBehaviour and Transform. The scene is a plain list; lifecycle methods are found by name.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		
		static bool Alive(Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}
		
		/// <summary>
		/// A destroyed object equals null, as in Unity.
		/// </summary>
		public static bool operator ==(Object a, Object b) {
			return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		}
		
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		
		public static implicit operator bool(Object o) {
			return Alive(o);
		}
		
		public static T FindObjectOfType<T>() where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}
		
		/// <summary>
		/// The components of type T on live, active objects, in the order the objects were made.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object {
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}
		
		/// <summary>
		/// Copies a GameObject with fresh copies of its components' fields, then calls their Awake.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The component copies are shallow and no child objects are copied, whereas Unity
			// clones the whole hierarchy.
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			foreach (Component c in source.components) {
				Component fresh = (Component) c.MemberwiseClone();
				fresh.gameObject = copy;
				copy.components.Add(fresh);
			}
			// Awake runs here even when the copy is inactive; Unity waits until the object is
			// first activated.
			foreach (Component c in copy.components)
				c.Call("Awake");
			return copy;
		}
	}
	
	public class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		
		public Transform transform;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; }
		
		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}
		
		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		
		public void SetActive(bool value) {
			activeSelf = value;
		}
		
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		
		public void SendMessage(string methodName, object value) {
			foreach (Component c in components.ToArray())
				c.Call(methodName, value);
		}
	}
	
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		internal void Call(string methodName, params object[] args) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, args);
		}
	}
	
	public class MonoBehaviour : Component {
		internal bool started;
	}
	
	public class Transform : Component {
		private Transform _parent;
		private readonly List<Transform> children = new List<Transform>();
		
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		
		public Transform parent {
			get { return _parent; }
			// The local position is kept, so the world position shifts to the new parent, and a
			// null parent throws; Unity keeps the world position, and null removes the parent.
			set { _parent = value; value.children.Add(this); }
		}
		
		public Vector3 position {
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		
		public Transform Find(string name) {
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
		
		public void Translate(Vector3 translation) {
			localPosition = localPosition + translation;
		}
	}
}

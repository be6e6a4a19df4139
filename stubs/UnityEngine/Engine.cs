// Stand-in for the Unity engine's player loop and its parts: scene loading, frames, input, the 2D
// body and line cast (no physics engine: velocity moves a body, floors stop a line cast), Animator, Camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		/// <summary>
		/// The scene builders, registered by the host under each scene's name.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool hasQuit;
		
		public static void LoadLevel(string name) {
			foreach (GameObject g in GameObject.all) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			GameObject.all.Clear();
			scenes[name]();
			foreach (Component c in GameObject.all.ToArray().SelectMany(g => g.components))
				c.Call("Awake");
			StartNew();
		}
		
		public static void Quit() {
			hasQuit = true;
		}
		
		/// <summary>
		/// One frame (host side): Start for new active behaviours, FixedUpdate, bodies move, Update.
		/// </summary>
		public static void RunFrame() {
			StartNew();
			Each("FixedUpdate");
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
				body.transform.position = body.transform.position + body.velocity * 0.02f;
			Each("Update");
		}
		
		static void StartNew() {
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
				if (b && !b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
		}
		
		static void Each(string methodName) {
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
				if (b)
					b.Call(methodName);
		}
	}
	
	public enum KeyCode { A, D, W, Escape }
	
	public struct Touch {
		public Vector2 deltaPosition;
	}
	
	/// <summary>
	/// Reads the keys and touches the host sets for the frame.
	/// </summary>
	public static class Input {
		public static readonly List<KeyCode> keys = new List<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();
		
		public static int touchCount { get { return touches.Count; } }
		
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		
		public static Touch GetTouch(int index) { return touches[index]; }
	}
	
	public static class LayerMask {
		/// <summary>
		/// Layer names by number, filled by the host.
		/// </summary>
		public static readonly string[] names = new string[32];
		
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}
	
	public static class Physics2D {
		/// <summary>
		/// Each active object on a layer in the mask is a floor at its height; the line hits it when
		/// that height lies between the heights of the line's ends.
		/// </summary>
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask) {
			return GameObject.all.Any(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0
				&& g.transform.position.y >= Math.Min(start.y, end.y) && g.transform.position.y <= Math.Max(start.y, end.y));
		}
	}
	
	public class Collision2D {
		public GameObject gameObject;
	}
	
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}
	
	/// <summary>
	/// Keeps the parameters it is given; plays nothing.
	/// </summary>
	public class Animator : Component {
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public bool GetBool(string name) { return parameters.ContainsKey(name) && (bool) parameters[name]; }
	}
	
	public class Camera : Component {
		public float orthographicSize = 5.0f;
		
		public static Camera main {
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
		}
	}
}

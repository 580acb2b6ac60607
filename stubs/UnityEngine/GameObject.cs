// Stands in for Unity's engine: an object of the scene and its components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			scene.Add (this);
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default;
		}

		// (host) A Transform added this way, a RectTransform say, becomes the object's transform.
		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			return c;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public bool CompareTag (string tag) {
			return this.tag == tag;
		}

		public static GameObject Find (string name) {
			return scene.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}

		// (host) Calls the method of that name on each component that has one, as Unity calls Awake,
		// Start, Update and the rest.
		public void SendMessage (string methodName, params object[] args) {
			foreach (Component c in components.ToList ()) {
				MethodInfo m = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (x => x.Name == methodName && x.GetParameters ().Length == args.Length);
				if (m != null)
					m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}

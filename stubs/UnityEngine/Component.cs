// Stands in for Unity's engine: a part of a GameObject.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag) {
			return gameObject.CompareTag (tag);
		}
	}
}

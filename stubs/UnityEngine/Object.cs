// Stands in for Unity's engine: the base of its objects, false where null or destroyed.
namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return o != null && !o.destroyed;
		}

		// (host) A GameObject goes from the scene with its components, as in Unity.
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject o) {
				GameObject.scene.Remove (o);
				o.components.ForEach (c => c.destroyed = true);
			}
		}
	}
}

// Stands in for Unity's engine: a sphere around the object's position.
namespace UnityEngine {
	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}
}

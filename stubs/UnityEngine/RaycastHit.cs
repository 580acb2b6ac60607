// Stands in for Unity's engine: what a ray met.
namespace UnityEngine {
	public struct RaycastHit {
		public Collider collider;

		public Transform transform {
			get { return collider ? collider.transform : null; }
		}
	}
}

// Stands in for Unity's engine: a shape that rays and triggers meet.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
	}
}

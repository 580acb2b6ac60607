// Stands in for Unity's engine: a rectangle's size.
namespace UnityEngine {
	public struct Rect {
		public float width;
		public float height;
	}
}

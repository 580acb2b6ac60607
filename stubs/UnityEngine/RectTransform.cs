// Stands in for Unity's engine: the transform of a UI element.
namespace UnityEngine {
	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta; // (host)

		public Rect rect {
			get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; }
		}
	}
}

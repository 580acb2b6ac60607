// Stands in for Unity's engine: how a canvas scales with the screen.
namespace UnityEngine.UI {
	public class CanvasScaler : Behaviour {
		public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize }
		public enum ScreenMatchMode { MatchWidthOrHeight, Expand }

		public ScaleMode uiScaleMode;
		public Vector2 referenceResolution;
		public ScreenMatchMode screenMatchMode;
	}
}

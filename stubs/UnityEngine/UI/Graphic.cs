// Stands in for Unity's engine: a UI element that can fade.
namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public CanvasRenderer canvasRenderer = new CanvasRenderer (); // (host) reads the alpha

		// The fade is not animated: the alpha is set at once.
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) {
			canvasRenderer.SetAlpha (alpha);
		}
	}
}

// Stands in for Unity's engine: the screen's size.
namespace UnityEngine {
	public static class Screen {
		public static int width, height; // (host)
		public static float dpi; // (host)
	}
}

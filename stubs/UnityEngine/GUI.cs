// Stands in for Unity's engine: the immediate-mode GUI; it draws nothing.
namespace UnityEngine {
	public static class GUI {
		public static GUISkin skin;
	}
}

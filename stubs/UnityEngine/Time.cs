// Stands in for Unity's engine: the frame's time.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime; // (host)
	}
}

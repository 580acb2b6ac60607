// Stands in for Unity's engine: the console log.
namespace UnityEngine {
	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}
}

// Stands in for Unity's engine: the running app; it only says what it would do.
namespace UnityEngine {
	public static class Application {
		public static void Quit () {
			System.Console.WriteLine ("Application.Quit: the app quits");
		}

		public static void OpenURL (string url) {
			System.Console.WriteLine ("Application.OpenURL: " + url);
		}
	}
}

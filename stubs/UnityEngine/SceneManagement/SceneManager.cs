// Stands in for Unity's engine: loads scenes; a new scene starts with no objects.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		private static Scene active;

		public static void LoadScene (string sceneName) {
			if (string.IsNullOrEmpty (sceneName)) {
				System.Console.WriteLine ("Error: cannot load a scene with an empty name");
				return;
			}
			active = new Scene { name = sceneName };
			GameObject.scene = new List<GameObject> ();
		}

		public static Scene GetActiveScene () { // (host)
			return active;
		}
	}
}

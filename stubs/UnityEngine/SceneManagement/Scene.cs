// Stands in for Unity's engine: a loaded scene.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}
}

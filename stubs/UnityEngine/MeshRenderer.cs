// Stands in for Unity's engine: a mesh's renderer; it draws nothing.
namespace UnityEngine {
	public class MeshRenderer : Component {
		public Material material = new Material ();
	}
}

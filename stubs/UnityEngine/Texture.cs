// Stands in for Unity's engine: a texture.
namespace UnityEngine {
	public class Texture : Object {
	}
}

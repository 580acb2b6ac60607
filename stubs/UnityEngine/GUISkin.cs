// Stands in for Unity's engine: a GUI skin.
namespace UnityEngine {
	public class GUISkin : Object {
	}
}

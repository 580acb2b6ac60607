// Stands in for Unity's engine: a renderer's material.
namespace UnityEngine {
	public class Material : Object {
		public Color color;
	}
}

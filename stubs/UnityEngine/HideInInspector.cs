// Stands in for Unity's engine: hides a field in the editor.
namespace UnityEngine {
	public class HideInInspector : System.Attribute {
	}
}

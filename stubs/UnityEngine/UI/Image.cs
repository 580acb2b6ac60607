// Stands in for Unity's engine: a UI image.
namespace UnityEngine.UI {
	public class Image : Graphic {
	}
}

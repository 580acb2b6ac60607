// Stands in for Unity's engine: a UI text.
namespace UnityEngine.UI {
	public class Text : Graphic {
		public string text;
	}
}

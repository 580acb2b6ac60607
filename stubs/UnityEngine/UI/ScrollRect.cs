// Stands in for Unity's engine: a scrolling UI area.
namespace UnityEngine.UI {
	public class ScrollRect : Behaviour {
	}
}

// Stands in for Unity's engine: the UI's event system, which no script here calls.
namespace UnityEngine.EventSystems {
	public class EventSystem {
	}
}

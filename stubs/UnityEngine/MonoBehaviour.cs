// Stands in for Unity's engine: the base of the scripts.
namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Debug.Log (message);
		}
	}
}

// Stands in for Unity's engine: the base of its objects, false where null.
namespace UnityEngine {
	public class Object {
		public string name;

		public static implicit operator bool (Object o) {
			return o != null;
		}
	}
}

// Stands in for Unity's engine: a camera; it renders nothing.
namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60f;
	}
}

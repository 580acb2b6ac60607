// Stands in for Unity's engine: rays against the scene's sphere colliders.
using System;

namespace UnityEngine {
	public static class Physics {
		// The nearest enabled sphere of an active object within maxDistance; one that the ray starts
		// inside is not met, as in Unity.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			Vector3 d = direction * (1f / direction.magnitude);
			float best = maxDistance;
			foreach (GameObject o in GameObject.scene) {
				SphereCollider s = o.GetComponent<SphereCollider> ();
				if (!o.activeSelf || s == null || !s.enabled)
					continue;
				Vector3 m = origin - o.transform.position;
				float b = m.x * d.x + m.y * d.y + m.z * d.z;
				float c = m.x * m.x + m.y * m.y + m.z * m.z - s.radius * s.radius;
				float disc = b * b - c;
				if (c <= 0f || disc < 0f)
					continue;
				float t = -b - (float)Math.Sqrt (disc);
				if (t >= 0f && t <= best) {
					best = t;
					hitInfo.collider = s;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

// Stands in for Unity's engine: position and rotation (Euler angles in degrees, Unity's axes).
using System;

namespace UnityEngine {
	/// <summary>
	/// Adds to eulerAngles directly; Unity composes the rotation in local space.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 forward {
			get {
				double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180;
				return new Vector3 ((float)(Math.Sin (y) * Math.Cos (x)), (float)-Math.Sin (x), (float)(Math.Cos (y) * Math.Cos (x)));
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			eulerAngles = new Vector3 ((float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI),
				(float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0f);
		}
	}
}

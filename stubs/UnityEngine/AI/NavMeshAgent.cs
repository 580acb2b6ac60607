// Stands in for Unity's engine: a navigation agent that walks straight to its destination.
namespace UnityEngine.AI {
	public class NavMeshAgent : Behaviour {
		public Vector3 destination;
		public float stoppingDistance;
		public float speed = 3.5f; // (host)
		private bool stopped;

		public float remainingDistance {
			get { return (destination - transform.position).magnitude; }
		}

		public bool pathPending {
			get { return false; }
		}

		public void Stop () {
			stopped = true;
		}

		public void Resume () {
			stopped = false;
		}

		void Update () {
			float step = speed * Time.deltaTime, left = remainingDistance;
			if (enabled && !stopped)
				transform.position = left <= step ? destination : transform.position + (destination - transform.position) * (step / left);
		}
	}
}

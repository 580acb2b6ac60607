/*
 * Patrol state of the antibody: Look switches to chase on seeing the enemy tag straight ahead.
 * Patrol then paints the flag green and walks the agent through the waypoints in order, wrapping
 * at the end. nextWayPoint lives in this single state object, so a later patrol resumes where the
 * last one stopped, and a touch by an unseen enemy sends the antibody to alert.
 */
using UnityEngine;

public class PatrolStateAntibody : IEAntibodyState {

	private readonly StatePatternAntibody antibody;
	private int nextWayPoint;

	public PatrolStateAntibody (StatePatternAntibody statePatternAntibody) {
		antibody = statePatternAntibody;
	}

	public void UpdateStateAntibody () {
		Look ();
		Patrol ();
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag(stglob.trenutniAntibodySovraznikTagIme)) {
			ToAlertStateAntibody ();
		}
	}

	public void ToPatrolStateAntibody () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToAlertStateAntibody () {
		antibody.currentStateAntibody = antibody.alertStateAntibody;
	}

	public void ToChaseStateAntibody () {
		antibody.currentStateAntibody = antibody.chaseStateAntibody;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (antibody.eyes.transform.position, antibody.eyes.transform.forward, out hit, antibody.sightRange) && hit.collider.CompareTag (stglob.trenutniAntibodySovraznikTagIme)) {
			antibody.chaseTarget = hit.transform;
			ToChaseStateAntibody ();
		}
	}

	void Patrol () {
		antibody.meshRendererFlag.material.color = Color.green;
        if (antibody.navMeshAgent.enabled)
        {
            antibody.navMeshAgent.destination = antibody.wayPoints[nextWayPoint].position;
            antibody.navMeshAgent.Resume();

            // Arrival means the distance left is within stoppingDistance with no path pending;
            // wayPoints must hold at least one entry for the index above.
            if (antibody.navMeshAgent.remainingDistance <= antibody.navMeshAgent.stoppingDistance
                && !antibody.navMeshAgent.pathPending)
            {
                // Wraps round: with three waypoints, index 2 becomes (2 + 1) % 3 = 0.
                nextWayPoint = (nextWayPoint + 1) % antibody.wayPoints.Length;
            }
        }
	}
}

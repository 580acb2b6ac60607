/*
 * Patrol state of the zombear: Look switches to chase on seeing the enemy tag straight ahead.
 * Patrol then paints the flag green and walks the agent through the waypoints in order, wrapping
 * at the end. nextWayPoint persists in this single state object across visits, and a touch by an
 * unseen enemy sends the zombear to alert.
 */
using UnityEngine;

public class PatrolStateZombear : IEZombearState {

	private readonly StatePatternZombear zombear;
	private int nextWayPoint;

	public PatrolStateZombear (StatePatternZombear statePatternZombear) {
		zombear = statePatternZombear;
	}

	public void UpdateStateZombear () {
		Look ();
		Patrol ();
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag(stglob.trenutniZBsovraznikTagIme)) {
			ToAlertStateZombear ();
		}
	}

	public void ToPatrolStateZombear () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToAlertStateZombear () {
		zombear.currentStateZombear = zombear.alertStateZombear;
	}

	public void ToChaseStateZombear () {
		zombear.currentStateZombear = zombear.chaseStateZombear;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (zombear.eyes.transform.position, zombear.eyes.transform.forward, out hit, zombear.sightRange) && hit.collider.CompareTag (stglob.trenutniZBsovraznikTagIme)) {
			zombear.chaseTarget = hit.transform;
			ToChaseStateZombear ();
		}
	}

	void Patrol () {
		zombear.meshRendererFlag.material.color = Color.green;
        if (zombear.navMeshAgent.enabled)
        {
            // The destination is set every frame, so a waypoint moved at run time is followed at
            // once.
            zombear.navMeshAgent.destination = zombear.wayPoints[nextWayPoint].position;
            zombear.navMeshAgent.Resume();

            if (zombear.navMeshAgent.remainingDistance <= zombear.navMeshAgent.stoppingDistance
                && !zombear.navMeshAgent.pathPending)
            {
                // Wraps round: with the example's three waypoints, index 2 returns to 0 at (300,
                // 0, -2) → (302, 0, 0).
                nextWayPoint = (nextWayPoint + 1) % zombear.wayPoints.Length;
            }
        }
	}
}

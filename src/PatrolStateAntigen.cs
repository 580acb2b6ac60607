/*
 * Patrol behaviour for the antigen: under a green flag, the agent walks its wayPoints in a loop. A
 * forward raycast switches it to chase on seeing the enemy tag, and an enemy-tagged collider
 * entering the trigger, passed on by StatePatternAntigen, switches it to alert.
 */
using UnityEngine;

public class PatrolStateAntigen : IEAntigenState {

	private readonly StatePatternAntigen antigen;
	/// <summary>
	/// Kept on this state object across state changes, so a return to patrol heads for the same
	/// waypoint as before.
	/// </summary>
	private int nextWayPoint;

	public PatrolStateAntigen (StatePatternAntigen statePatternAntigen) {
		antigen = statePatternAntigen;
	}

	public void UpdateStateAntigen () {
		Look ();
		Patrol ();
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag(stglob.trenutniAntigenSovraznikTagIme)) {
			ToAlertStateAntigen ();
		}
	}

	public void ToPatrolStateAntigen () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToAlertStateAntigen () {
		antigen.currentStateAntigen = antigen.alertStateAntigen;
	}

	public void ToChaseStateAntigen () {
		antigen.currentStateAntigen = antigen.chaseStateAntigen;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (antigen.eyes.transform.position, antigen.eyes.transform.forward, out hit, antigen.sightRange) && hit.collider.CompareTag (stglob.trenutniAntigenSovraznikTagIme)) {
			antigen.chaseTarget = hit.transform;
			ToChaseStateAntigen ();
		}
	}

	void Patrol () {
		antigen.meshRendererFlag.material.color = Color.green;
        if (antigen.navMeshAgent.enabled)
        {
            antigen.navMeshAgent.destination = antigen.wayPoints[nextWayPoint].position;
            antigen.navMeshAgent.Resume();

            if (antigen.navMeshAgent.remainingDistance <= antigen.navMeshAgent.stoppingDistance
                && !antigen.navMeshAgent.pathPending)
            {
                // Advances only once the path is computed and the agent is within
                // stoppingDistance; with three waypoints, index 2 wraps to (2+1)%3 = 0.
                nextWayPoint = (nextWayPoint + 1) % antigen.wayPoints.Length;
            }
        }
	}
}

/*
 * Moves the hellephant around its waypoint loop while looking ahead for an object tagged
 * stglob.trenutniHellefSovraznikTagIme. A sighting sets chaseTarget and starts a chase, while a
 * tagged collider entering its trigger sends it into alert without setting a target.
 */
using UnityEngine;

public class PatrolStateHellephant : IEHellephantState {

	private readonly StatePatternHellephant hellephant;
	private int nextWayPoint;

	public PatrolStateHellephant (StatePatternHellephant statePatternHellephant) {
		hellephant = statePatternHellephant;
	}

	public void UpdateStateHellephant () {
		Look ();
		Patrol ();
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag(stglob.trenutniHellefSovraznikTagIme)) {
			ToAlertStateHellephant ();
		}
	}

	public void ToPatrolStateHellephant () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToAlertStateHellephant () {
		hellephant.currentStateHellephant = hellephant.alertStateHellephant;
	}

	public void ToChaseStateHellephant () {
		hellephant.currentStateHellephant = hellephant.chaseStateHellephant;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (hellephant.eyes.transform.position, hellephant.eyes.transform.forward, out hit, hellephant.sightRange) && hit.collider.CompareTag (stglob.trenutniHellefSovraznikTagIme)) {
			hellephant.chaseTarget = hit.transform;
			ToChaseStateHellephant ();
		}
	}

	void Patrol () {
		hellephant.meshRendererFlag.material.color = Color.green;
		if (hellephant.navMeshAgent.enabled) {
			// The destination and Resume are applied every frame, so movement restarts after the
			// alert state's Stop; wayPoints must hold at least one entry or the index fails.
			hellephant.navMeshAgent.destination = hellephant.wayPoints [nextWayPoint].position;
			hellephant.navMeshAgent.Resume ();

			if (hellephant.navMeshAgent.remainingDistance <= hellephant.navMeshAgent.stoppingDistance
			    && !hellephant.navMeshAgent.pathPending) {
				nextWayPoint = (nextWayPoint + 1) % hellephant.wayPoints.Length;
			}
		}

	}
}

/*
 * Alert behaviour for the zombear: it watches along the eyes' forward axis for an object tagged
 * stglob.trenutniZBsovraznikTagIme and switches to chase when one is hit. Otherwise it holds
 * position and turns at searchingTurnSpeed degrees per second until searchingDuration elapses.
 */
using UnityEngine;

public class AlertStateZombear : IEZombearState {

	private readonly StatePatternZombear zombear;
	private float searchTimer;

	public AlertStateZombear (StatePatternZombear statePatternZombear) {
		zombear = statePatternZombear;
	}


	public void UpdateStateZombear () {
		Look ();
		Search ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateZombear () {
		zombear.currentStateZombear = zombear.patrolStateZombear;
		searchTimer = 0;
	}

	public void ToAlertStateZombear () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToChaseStateZombear () {
		zombear.currentStateZombear = zombear.chaseStateZombear;
		searchTimer = 0;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (zombear.eyes.transform.position, zombear.eyes.transform.forward, out hit, zombear.sightRange) && hit.collider.CompareTag (stglob.trenutniZBsovraznikTagIme)) {
			zombear.chaseTarget = hit.transform;
			ToChaseStateZombear ();
		}
	}

	void Search () {
		zombear.meshRendererFlag.material.color = Color.yellow;
		// Skipped while the agent is disabled; rotation and the timer still advance, so the search
		// still ends on time.
		if (zombear.navMeshAgent.enabled) 
			zombear.navMeshAgent.Stop ();

		zombear.transform.Rotate(0, zombear.searchingTurnSpeed * Time.deltaTime, 0);
		searchTimer += Time.deltaTime;
		if (searchTimer >= zombear.searchingDuration)
			ToPatrolStateZombear ();
	}
}

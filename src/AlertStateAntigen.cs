/*
 * Drives the antigen's search phase. Each update it first raycasts straight ahead from the eyes
 * for the enemy tag; on a hit it stores the target and switches to chase. Otherwise it stands
 * still with its flag tinted yellow and spins until searchingDuration has passed, then returns to
 * patrol.
 */
using UnityEngine;

public class AlertStateAntigen : IEAntigenState {

	private readonly StatePatternAntigen antigen;
	private float searchTimer;

	public AlertStateAntigen (StatePatternAntigen statePatternAntigen) {
		antigen = statePatternAntigen;
	}


	public void UpdateStateAntigen () {
		Look ();
		Search ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateAntigen () {
		antigen.currentStateAntigen = antigen.patrolStateAntigen;
		searchTimer = 0;
	}

	public void ToAlertStateAntigen () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToChaseStateAntigen () {
		antigen.currentStateAntigen = antigen.chaseStateAntigen;
		searchTimer = 0;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (antigen.eyes.transform.position, antigen.eyes.transform.forward, out hit, antigen.sightRange) && hit.collider.CompareTag (stglob.trenutniAntigenSovraznikTagIme)) {
			antigen.chaseTarget = hit.transform;
			ToChaseStateAntigen ();
        }
	}

	void Search () {
		antigen.meshRendererFlag.material.color = Color.yellow;
		if (antigen.navMeshAgent.enabled) 
			antigen.navMeshAgent.Stop ();

		// With the default 120 degrees per second and 4 second duration, the body turns about 480
		// degrees, more than one full turn, before it gives up and patrols again.
		antigen.transform.Rotate(0, antigen.searchingTurnSpeed * Time.deltaTime, 0);
		searchTimer += Time.deltaTime;
		if (searchTimer >= antigen.searchingDuration)
			ToPatrolStateAntigen ();
	}
}

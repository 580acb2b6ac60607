/*
 * Runs the hellephant's alert state. A forward raycast from the eyes, limited to sightRange, looks
 * for the tag held by stglob.trenutniHellefSovraznikTagIme and jumps to chase on a hit, while the
 * search step halts the nav agent, colours the flag yellow and rotates the body in place.
 */
using UnityEngine;

public class AlertStateHellephant : IEHellephantState {

	private readonly StatePatternHellephant hellephant;
	private float searchTimer;

	public AlertStateHellephant (StatePatternHellephant statePatternHellephant) {
		hellephant = statePatternHellephant;
	}

	public void UpdateStateHellephant () {
		Look ();
		Search ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateHellephant () {
		hellephant.currentStateHellephant = hellephant.patrolStateHellephant;
		searchTimer = 0;
	}

	public void ToAlertStateHellephant () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToChaseStateHellephant () {
		hellephant.currentStateHellephant = hellephant.chaseStateHellephant;
		searchTimer = 0;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (hellephant.eyes.transform.position, hellephant.eyes.transform.forward, out hit, hellephant.sightRange) && hit.collider.CompareTag (stglob.trenutniHellefSovraznikTagIme)) {
			hellephant.chaseTarget = hit.transform;
			ToChaseStateHellephant ();
		}
	}

	void Search () {
		hellephant.meshRendererFlag.material.color = Color.yellow;
		if (hellephant.navMeshAgent.enabled) 
			hellephant.navMeshAgent.Stop ();

		hellephant.transform.Rotate(0, hellephant.searchingTurnSpeed * Time.deltaTime, 0);
		// searchTimer counts up by frame time and is zeroed on every exit, so each new alert spell
		// lasts a full searchingDuration before patrol resumes.
		searchTimer += Time.deltaTime;
		if (searchTimer >= hellephant.searchingDuration)
			ToPatrolStateHellephant ();
	}
}

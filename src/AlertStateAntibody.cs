/*
 * Search state of the antibody: each frame it casts a ray straight ahead and chases whatever it
 * hits that has the enemy tag. Otherwise it paints the flag yellow, halts the agent and turns on
 * the spot until searchTimer reaches searchingDuration, and then it patrols.
 */
using UnityEngine;

public class AlertStateAntibody : IEAntibodyState {

	private readonly StatePatternAntibody antibody;
	private float searchTimer;

	public AlertStateAntibody (StatePatternAntibody statePatternAntibody) {
		antibody = statePatternAntibody;
	}


	public void UpdateStateAntibody () {
		Look ();
		Search ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateAntibody () {
		antibody.currentStateAntibody = antibody.patrolStateAntibody;
		// Both exits clear the timer so the next search counts from zero.
		searchTimer = 0;
	}

	public void ToAlertStateAntibody () {
		Debug.Log ("Can't transition to same state");
	}

	public void ToChaseStateAntibody () {
		antibody.currentStateAntibody = antibody.chaseStateAntibody;
		searchTimer = 0;
	}

	void Look () {
		RaycastHit hit;
		if (Physics.Raycast (antibody.eyes.transform.position, antibody.eyes.transform.forward, out hit, antibody.sightRange) && hit.collider.CompareTag (stglob.trenutniAntibodySovraznikTagIme)) {
			antibody.chaseTarget = hit.transform;
			ToChaseStateAntibody ();
        }
	}

	void Search () {
		antibody.meshRendererFlag.material.color = Color.yellow;
		if (antibody.navMeshAgent.enabled) 
			antibody.navMeshAgent.Stop ();

		// Turns by searchingTurnSpeed times the frame time; 120 at 0.25 s would be 30 degrees a
		// frame.
		antibody.transform.Rotate(0, antibody.searchingTurnSpeed * Time.deltaTime, 0);
		searchTimer += Time.deltaTime;
		if (searchTimer >= antibody.searchingDuration)
			ToPatrolStateAntibody ();
	}
}

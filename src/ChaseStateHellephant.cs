/*
 * Keeps the hellephant chasing while a direct ray from its eyes to chaseTarget, raised by offset,
 * reaches an object with the enemy tag within sightRange. A miss, a blocked ray or a missing
 * target hands control to the alert state.
 */
using UnityEngine;

public class ChaseStateHellephant : IEHellephantState {

	private readonly StatePatternHellephant hellephant;

	public ChaseStateHellephant (StatePatternHellephant statePatternHellephant) {
		hellephant = statePatternHellephant;
	}

	public void UpdateStateHellephant () {
		Look ();
		Chase ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateHellephant () {
		
	}

	public void ToAlertStateHellephant () {
		hellephant.currentStateHellephant = hellephant.alertStateHellephant;
	}

	public void ToChaseStateHellephant () {
		
	}

	void Look () {

		if (hellephant.chaseTarget)
		{
			RaycastHit hit;

			Vector3 rayDirection = hellephant.chaseTarget.position + hellephant.offset - hellephant.eyes.transform.position;

			if (Physics.Raycast(hellephant.eyes.transform.position, rayDirection, out hit, hellephant.sightRange) && hit.collider.CompareTag(stglob.trenutniHellefSovraznikTagIme))
			{
				// The hit transform replaces chaseTarget, so another object with the same tag that
				// stands in the line of sight becomes the new target.
				hellephant.chaseTarget = hit.transform;
			}
			else
			{
				ToAlertStateHellephant();
			}
		}
		else
			ToAlertStateHellephant();

	}

	void Chase () {
		hellephant.meshRendererFlag.material.color = Color.red;
		if (hellephant.chaseTarget && hellephant.navMeshAgent.enabled)
		{
			hellephant.navMeshAgent.destination = hellephant.chaseTarget.position;
			hellephant.navMeshAgent.Resume ();
		}
	}
}

/*
 * Chase state of the antibody: Look aims a ray at the target and keeps the chase only while the
 * first sphere hit within sightRange has the enemy tag; otherwise it drops to alert. Chase then
 * paints the flag red and steers the agent at the target. ToPatrol and ToChase do nothing, so this
 * state can leave only for alert.
 */
using UnityEngine;

public class ChaseStateAntibody : IEAntibodyState {

	private readonly StatePatternAntibody antibody;

	public ChaseStateAntibody (StatePatternAntibody statePatternAntibody) {
		antibody = statePatternAntibody;
	}

	public void UpdateStateAntibody () {
		Look ();
		Chase ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateAntibody () {
		
	}

	public void ToAlertStateAntibody () {
		antibody.currentStateAntibody = antibody.alertStateAntibody;
	}

	public void ToChaseStateAntibody () {
		
	}

	void Look () {
        
        // A null or destroyed target reads false here and drops the antibody to alert.
        if (antibody.chaseTarget)
        {
            
            RaycastHit hit;

            // Aims at the target's position plus offset; Raycast scales the direction to unit
            // length, so only where it points matters.
            Vector3 rayDirection = antibody.chaseTarget.position + antibody.offset - antibody.eyes.transform.position;

            if (Physics.Raycast(antibody.eyes.transform.position, rayDirection, out hit, antibody.sightRange) && hit.collider.CompareTag(stglob.trenutniAntibodySovraznikTagIme))
            {
                if (hit.transform)
                    antibody.chaseTarget = hit.transform;
            }
            else
            {
                ToAlertStateAntibody();
            }
        }
        else
            ToAlertStateAntibody();
            
    }

	/// <summary>
	/// A target destroyed since Look is not followed; Look has already dropped to alert.
	/// </summary>
	void Chase () {
		antibody.meshRendererFlag.material.color = Color.red;
        if (antibody.chaseTarget && antibody.navMeshAgent.enabled)
        {
            antibody.navMeshAgent.destination = antibody.chaseTarget.position;
            // Resume clears the stop set by the alert state's Search, or the agent would stay
            // still.
            antibody.navMeshAgent.Resume();
        }
	}
}

/*
 * Chase state for the antigen. Look re-aims a ray at the stored target each frame and falls back
 * to alert if the target is gone or the ray misses or hits something without the enemy tag. Chase
 * then paints the flag red and sends the nav agent to the target's position.
 */
using UnityEngine;

public class ChaseStateAntigen : IEAntigenState {

	private readonly StatePatternAntigen antigen;

	public ChaseStateAntigen (StatePatternAntigen statePatternAntigen) {
		antigen = statePatternAntigen;
	}

	public void UpdateStateAntigen () {
		Look ();
		Chase ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateAntigen () {
		
	}

	public void ToAlertStateAntigen () {
		antigen.currentStateAntigen = antigen.alertStateAntigen;
	}

	public void ToChaseStateAntigen () {
		
	}

	void Look () {
        
        if (antigen.chaseTarget)
        {
            
            RaycastHit hit;

            // Aims from the eyes to the target plus offset. For example, a target at (10,0,0),
            // eyes at (0,1,0) and offset (0,0.5,0) give direction (10,-0.5,0); the ray still ends
            // after sightRange, so a farther target counts as lost.
            Vector3 rayDirection = antigen.chaseTarget.position + antigen.offset - antigen.eyes.transform.position;

            if (Physics.Raycast(antigen.eyes.transform.position, rayDirection, out hit, antigen.sightRange) && hit.collider.CompareTag(stglob.trenutniAntigenSovraznikTagIme))
            {
                if (hit.transform)
                    antigen.chaseTarget = hit.transform;
            }
            else
            {
                ToAlertStateAntigen();
            }
        }
        else
            ToAlertStateAntigen();
            
    }

	/// <summary>
	/// A target destroyed since Look is not followed; Look has already dropped to alert.
	/// </summary>
	void Chase () {
		antigen.meshRendererFlag.material.color = Color.red;
        if (antigen.chaseTarget && antigen.navMeshAgent.enabled)
        {
            antigen.navMeshAgent.destination = antigen.chaseTarget.position;
            antigen.navMeshAgent.Resume();
        }
	}
}

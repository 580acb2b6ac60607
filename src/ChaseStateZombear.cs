/*
 * Chase state of the zombear: Look aims a ray at the target and keeps the chase only while the
 * first sphere hit within sightRange has the enemy tag; otherwise it drops to alert. Chase then
 * paints the flag red and steers the agent at the target. ToPatrol and ToChase do nothing, so
 * chase leaves only for alert.
 */
using UnityEngine;

public class ChaseStateZombear : IEZombearState {

	private readonly StatePatternZombear zombear;

	public ChaseStateZombear (StatePatternZombear statePatternZombear) {
		zombear = statePatternZombear;
	}

	public void UpdateStateZombear () {
		Look ();
		Chase ();
	}

	public void OnTriggerEnter (Collider other) {

	}

	public void ToPatrolStateZombear () {
		
	}

	public void ToAlertStateZombear () {
		zombear.currentStateZombear = zombear.alertStateZombear;
	}

	public void ToChaseStateZombear () {
		
	}

	void Look () {
        
        if (zombear.chaseTarget)
        {
            
            RaycastHit hit;

            // With offset (0, 0.5, 0), a zombear at (300, 0, 0) and a target at (300, 0, 5) give
            // (0, 0.5, 5), about 5.02 long and inside sightRange 20; a target 60 away is missed.
            Vector3 rayDirection = zombear.chaseTarget.position + zombear.offset - zombear.eyes.transform.position;

            if (Physics.Raycast(zombear.eyes.transform.position, rayDirection, out hit, zombear.sightRange) && hit.collider.CompareTag(stglob.trenutniZBsovraznikTagIme))
            {
                if (hit.transform)
                    zombear.chaseTarget = hit.transform;
            }
            else
            {
                ToAlertStateZombear();
            }
        }
        else
            ToAlertStateZombear();
            
    }

	/// <summary>
	/// A target destroyed since Look is not followed; Look has already dropped to alert.
	/// </summary>
	void Chase () {
		zombear.meshRendererFlag.material.color = Color.red;
        if (zombear.chaseTarget && zombear.navMeshAgent.enabled)
        {
            zombear.navMeshAgent.destination = zombear.chaseTarget.position;
            // Resume clears any stop left by searching, or the agent would stay still.
            zombear.navMeshAgent.Resume();
        }
	}
}

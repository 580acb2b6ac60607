/*
 * Each antibody state's frame update, trigger contact and three transition requests.
 */
using UnityEngine;

public interface IEAntibodyState {

	void UpdateStateAntibody ();

	void OnTriggerEnter (Collider other);

	void ToPatrolStateAntibody ();

	void ToAlertStateAntibody ();

	void ToChaseStateAntibody ();
}

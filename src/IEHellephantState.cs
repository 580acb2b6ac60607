/*
 * Each hellephant state's frame update, trigger contact and three transition requests.
 */
using UnityEngine;

public interface IEHellephantState {

	void UpdateStateHellephant ();

	void OnTriggerEnter (Collider other);

	void ToPatrolStateHellephant ();

	void ToAlertStateHellephant ();

	void ToChaseStateHellephant ();
}

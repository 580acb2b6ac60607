/*
 * Each zombear state's frame update, trigger contact and three transition requests.
 */
using UnityEngine;

public interface IEZombearState {

	void UpdateStateZombear ();

	void OnTriggerEnter (Collider other);

	void ToPatrolStateZombear ();

	void ToAlertStateZombear ();

	void ToChaseStateZombear ();
}

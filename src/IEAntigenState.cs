/*
 * Each antigen state's frame update, trigger contact and three transition requests.
 */
using UnityEngine;

public interface IEAntigenState {

	void UpdateStateAntigen ();

	void OnTriggerEnter (Collider other);

	void ToPatrolStateAntigen ();

	void ToAlertStateAntigen ();

	void ToChaseStateAntigen ();
}

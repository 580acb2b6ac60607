/*
 * Hit points start at 100; TakeDamage subtracts with no floor.
 */
using UnityEngine;

public class AntigenHealth : MonoBehaviour {

	public int currentHealth = 100;

	public void TakeDamage (int amount) {
		currentHealth -= amount;
	}
}

/*
 * Runs the one-point-per-second score timer and, when something enters this trigger, destroys
 * every enemy and calls the spawner's spawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShootReset : MonoBehaviour
{

	public bool shoot = true;

	public bool reset;
	public GameObject PlayerObj;
	public void StartScore(){
		StartCoroutine (score ());
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		if (shoot) {

			GameObject[] Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
			foreach (GameObject Enemy_ in Enemies) {
				Destroy (Enemy_);
			}
		
			GameObject.Find ("enemy spawn").GetComponent<enemySpawner> ().spawn ();
			shoot = false;
		}
		// shoot is set back right after being cleared, so every trigger entry clears enemies.
		shoot = true;
	}

	public IEnumerator score ()
	{
		// Each run adds a point, waits a second, then starts a fresh copy of itself, so the score
		// keeps rising by one per second.
		PlayerObj.GetComponent<Player> ().score += 1;
		yield return new WaitForSeconds (1f);
		StartCoroutine (score ());
	}

}

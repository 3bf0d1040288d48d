/*
 * Puts the player and the enemy spawner back to their starting values and starts spawning again so
 * a new round can begin.
 */
using UnityEngine;

public class GameResetScript : MonoBehaviour
{

	public GameObject PlayerObj;

	public void ResetFunc ()
	{
		// Player.die shrinks the player to zero scale, so this brings it back into view.
		PlayerObj.transform.localScale = new Vector2(.5f, .5f);
		PlayerObj.GetComponent<Player> ().health = 3;
		// die_ must be true again for Player.Update to run its death handling on the next death.
		PlayerObj.GetComponent<Player> ().die_ = true;
		PlayerObj.GetComponent<Player> ().score = 0;
		GameObject.Find ("enemy spawn").GetComponent<enemySpawner> ().difficulty = 1f;
		GameObject.Find("enemy spawn").GetComponent<enemySpawner>().spawnV = true;
		GameObject.Find ("enemy spawn").GetComponent<enemySpawner> ().spawn ();
	}
}

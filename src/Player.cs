/*
 * Tracks the player's health and score, ends the run when health reaches zero, and refreshes the
 * score, high score and health labels every frame. Start fades the start UI, loads the saved high
 * score and, two seconds later, starts the score timer on the Background object's ShootReset and
 * turns on enemy spawning. Each enemy collision costs one health. The next Update then calls die
 * once, guarded by die_, which saves the high score, clears enemies, stops spawning and shows the
 * die panel. GameResetScript sets die_, health and score back for the next run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

public class Player : MonoBehaviour
{
	public int health = 3;
	public GameObject HitParticle;
	public GameObject ExplodeParticle;
	public GameObject DiePanel;
	public GameObject GameStart;

	public CanvasGroup Background;
	public CanvasGroup Background_;

	public TMP_Text score_;
	public TMP_Text hScore_;

	public int score;

	public int scoreTemp;

	public int hScore;

	public bool die_ = true;

	public TMP_Text text;

	void Start ()
	{
		GameStart.GetComponent<UIFade> ().Fade ();
		hScore = PlayerPrefs.GetInt ("highScore");
		StartCoroutine (StartGame ());
	}

	public IEnumerator StartGame ()
	{
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("Background").GetComponent<ShootReset> ().StartScore ();
		GameObject.Find("enemy spawn").GetComponent<enemySpawner>().spawnV = true;
		GameObject.Find ("enemy spawn").GetComponent<enemySpawner> ().spawn ();
	}

	void Update ()
	{
		// These are exact float comparisons: the cursor is shown only at x exactly 0 and hidden
		// only at x exactly 0.5, and any other x leaves it unchanged.
		if (gameObject.transform.position.x == 0) {
			Cursor.visible = true;
		}
		if (gameObject.transform.position.x == .5f) {
			Cursor.visible = false;
		}
		// die_ makes this run once per death, and health is clamped so the label shows 0 rather
		// than a negative value.
		if (health <= 0 && die_) {
			health = 0;
			die ();
			die_ = false;
		}
		if (health > 0) {

			// scoreTemp stops following score once health is gone, so the Score label keeps the
			// last score reached while alive.
			scoreTemp = score;

			// The high score rises live in memory but is only written to PlayerPrefs in die.
			if (score > hScore) {
				hScore = score;
			}

			Background.alpha = 1;
			Background_.alpha = 1;
		}
		score_.text = score.ToString ();
		hScore_.text = hScore.ToString ();
		text.text = health.ToString ();
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		// Destroying the enemy after the hit keeps it from costing health again; the camera shake
		// here uses magnitude 0.5, lighter than the 0.9 used on death.
		if (col.tag == "Enemy") {
			GameObject.Find ("Audio Manager").GetComponent<AudioManager> ().HurtSound ();
			GameObject.Find ("Main Camera").GetComponent<CameraScript> ().magnatude = .5f;
			StartCoroutine (GameObject.Find ("Main Camera").GetComponent<CameraScript> ().ScreenShake ());
			health = health - 1;
			Instantiate (HitParticle, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}
	}

	void die ()
	{
		GameObject[] Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		foreach (GameObject Enemy_ in Enemies) {
			Destroy (Enemy_);
		}
		Background.alpha = 0;
		Background_.alpha = 0;
		GameObject.Find ("Audio Manager").GetComponent<AudioManager> ().ExplosionSound ();
		GameObject.Find ("Main Camera").GetComponent<CameraScript> ().magnatude = .9f;
		StartCoroutine (GameObject.Find ("Main Camera").GetComponent<CameraScript> ().ScreenShake ());
		// hScore already holds the larger of the saved value and this run's best, so saving it
		// never lowers the stored high score.
		PlayerPrefs.SetInt ("highScore", hScore);
		Instantiate (DiePanel, new Vector2 (400, 400), Quaternion.identity);
		GameObject.Find ("enemy spawn").GetComponent<enemySpawner> ().spawnV = false;
		Instantiate (ExplodeParticle, gameObject.transform.position, Quaternion.identity);
		// The player is hidden by scaling to zero rather than destroyed, so GameResetScript can
		// restore it.
		gameObject.transform.localScale = new Vector2 (0f, 0f);
	}
}

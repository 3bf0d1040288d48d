/*
 * Each frame copies the player's scoreTemp into this object's text label.
 */
using UnityEngine;
using TMPro;

public class Score : MonoBehaviour
{
	void Update ()
	{
		gameObject.GetComponent<TMP_Text> ().text = GameObject.Find ("PlayerObj").GetComponent<Player> ().scoreTemp.ToString ();
	}
}

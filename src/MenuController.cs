/*
 * Makes sure a saved volume value exists and can apply it to the music source, clears the saved
 * high score, and loads scene 1 two seconds after Play.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
	public AudioSource main;
	public bool temp;

	void Start ()
	{
		// Storing 1 on first run gives volumeB a value before it is read below.
		if (!PlayerPrefs.HasKey ("volumeB")) {
			PlayerPrefs.SetFloat ("volumeB", 1f);
		}

		if(temp){
			main.volume = PlayerPrefs.GetFloat("volumeB");
		}
			
	}
	public void DeleteScore ()
	{
		PlayerPrefs.DeleteKey ("highScore");
	}

	public void Play ()
	{
		StartCoroutine (play ());
	}

	public IEnumerator play ()
	{
		yield return new WaitForSeconds (2.0f);
		SceneManager.LoadScene (1);
	}



}

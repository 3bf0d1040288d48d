/*
 * Fades a CanvasGroup found by name out over about two seconds once Fade is called; delete_ resets
 * the game two seconds later and then destroys this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIFade : MonoBehaviour
{

	public CanvasGroup UIGroup;

	public string str;

	bool fading;

	public void Fade ()
	{
		fading = true;
	}

	void Update ()
	{
		try {
			// The lookup runs every frame; if it fails, the exception is ignored and the previous
			// UIGroup is kept.
			UIGroup = GameObject.Find (str).GetComponent<CanvasGroup> ();
		}
		catch {
		}
		if (fading) {
			UIGroup.alpha -= Time.deltaTime / 2f;
		}
	}

	public void delete_ ()
	{
		StartCoroutine (delete ());
	}


	public IEnumerator delete ()
	{
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("GameResetObj").GetComponent<GameResetScript> ().ResetFunc ();
		Destroy (gameObject);
	}

}

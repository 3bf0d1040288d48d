/*
 * Pauses or resumes the game by setting the global time scale to 0 or 1.
 */
using UnityEngine;

public class UITimeScale : MonoBehaviour
{
	public void StopTime ()
	{
		Time.timeScale = 0f;
	}
	public void StartTime ()
	{
		Time.timeScale = 1f;
	}
}

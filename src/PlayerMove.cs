/*
 * Moves the object to the mouse's world position each frame, then clamps x and y to the range
 * -4.15 to 4.15.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
	void Update ()
	{
		Vector3 targetPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = targetPosition;

		// For example, a mouse point at world (6, -2) is clamped to (4.15, -2).
		if (transform.position.x > 4.15) {
			transform.position = new Vector3 (4.15f, transform.position.y, transform.position.z);
		}
		if (transform.position.x < -4.15) {
			transform.position = new Vector3 (-4.15f, transform.position.y, transform.position.z);
		}
		if (transform.position.y > 4.15) {
			transform.position = new Vector3 (transform.position.x, 4.15f, transform.position.z);
		}
		if (transform.position.y < -4.15) {
			transform.position = new Vector3 (transform.position.x, -4.15f, transform.position.z);
		}

	}
}

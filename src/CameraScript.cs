/*
 * Shakes the camera by jumping it to five random points within magnatude of the position saved in
 * Start, then putting it back there; callers must run ScreenShake as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public float magnatude = 0.5f;
    public Vector3 initialPosition;

    void Start()
    {
        initialPosition = transform.position;
    }

    public IEnumerator ScreenShake()
    {
        for (float current = 0f; current < 5; current++)
        {
            transform.position = initialPosition +
                Random.insideUnitSphere * magnatude;
            yield return new WaitForSeconds(0.003f);
        }
        transform.position = initialPosition;
    }
}

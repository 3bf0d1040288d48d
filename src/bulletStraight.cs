/*
 * Plays a bullet sound on spawn and drives the bullet along its up axis each physics step.
 */
using UnityEngine;

public class bulletStraight : MonoBehaviour
{
    public float vel;
    void Start()
    {
        GameObject.Find("Audio Manager").GetComponent<AudioManager>()
            .BulletSound();
    }

    void FixedUpdate()
    {
        Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D>();
        vel = GameObject.Find("enemy spawn").GetComponent<enemySpawner>()
            .difficulty*4;
        // Speed is difficulty times 4, capped at 25: difficulty 3 gives 12, and 7 gives 28, which
        // is cut to 25.
        if (vel >= 25)
        {
            vel = 25;
        }
        rb.velocity = transform.up * vel;
    }
}

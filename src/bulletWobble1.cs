/*
 * Same sound and capped speed as bulletStraight, but the path weaves as a sine wave.
 */
using UnityEngine;

public class bulletWobble1 : MonoBehaviour
{
    public float vel;
    private void Start()
    {
        GameObject.Find("Audio Manager").GetComponent<AudioManager>()
            .BulletSound();
    }
    void FixedUpdate()
    {
        Rigidbody2D rb = gameObject.GetComponent<Rigidbody2D>();
        vel = GameObject.Find("enemy spawn").GetComponent<enemySpawner>()
            .difficulty * 4;
        if (vel >= 25)
        {
            vel = 25;
        }
        rb.velocity = transform.up * vel;
        // After the velocity is set, local x is overwritten with the sine of local y, which keeps
        // it between -1 and 1; at y = π/2, x is 1.
        gameObject.transform.localPosition = new Vector2(
           Mathf.Sin(gameObject.transform.localPosition.y),
            gameObject.transform.localPosition.y);
    }
}

/*
 * Spawns enemy waves from prefabs at anchor points in the scene. One of four sides is picked, and
 * each of that side's eight child anchors gets a coin flip that decides whether an enemy appears
 * there. spawn draws a pattern from a range that widens with difficulty, passes eight coin results
 * to one of eight private side methods, then raises difficulty by 0.02. Each side method compares
 * its placement count with the Player health found on the object named PlayerObj. When the count
 * is lower, it clears all Enemy-tagged objects and fills all eight anchors with the first prefab.
 */
using UnityEngine;

/// <summary>
/// The active scene needs objects named Left, Right, Top and Bottom, each with at least eight
/// children, plus an object named PlayerObj that carries a Player component. GameObject.Find
/// returns null for a missing or inactive name, and GetChild throws for an index past the last
/// child. So a spawn call stops partway if any of these is absent, leaving whatever it had already
/// placed.
/// </summary>
public class enemySpawner : MonoBehaviour
{
    /// <summary>
    /// Master switch for spawn. While false, calls place nothing and also leave difficulty
    /// unchanged, so turning spawning off also stops difficulty growth.
    /// </summary>
    public bool spawnV = true;
    /// <summary>
    /// Holds the last drawn pattern number between calls. It is reassigned only when difficulty
    /// falls into one of the three bands below, so with difficulty under 1 the previous value is
    /// reused. At its initial value of 0, no pattern matches and nothing spawns.
    /// </summary>
    private int random;
    /// <summary>
    /// Sets how wide the pattern draw is: integer part 1 gives patterns 1 to 4, integer part 2
    /// gives 1 to 8, and any value of 3 or more gives 1 to 12. Starting at 1 and growing by 0.02
    /// per wave, it reaches 2 after about fifty waves and 3 after about a hundred. Float rounding
    /// of 0.02 can shift the exact wave by one.
    /// </summary>
    public float difficulty = 1;

    /// <summary>
    /// Prefab used by patterns 1 to 8 and by every fallback refill, including the refills inside
    /// the second-prefab side methods.
    /// </summary>
    public GameObject Enemy1Fab;
    /// <summary>
    /// Prefab used only for the coin-selected slots of patterns 9 to 12, which become reachable
    /// once difficulty reaches 3.
    /// </summary>
    public GameObject Enemy2Fab;

    /// <summary>
    /// Produces the first wave. Inside this class only this call reaches spawn, so later waves
    /// depend on outside callers of the public spawn method.
    /// </summary>
    public void GameStart()
    {
        spawn();
    }


    /// <summary>
    /// Draws one pattern, runs the matching side method, then raises difficulty, producing one wave
    /// per call. Enemies from earlier waves stay in place unless the chosen side method's fallback
    /// clears them.
    /// </summary>
    public void spawn()
    {
        if (spawnV == true)
        {
            // The cast truncates, so any difficulty from 1.0 up to just under 2.0 lands here.
            // Random.Range with int arguments excludes its upper bound, so (1, 5) yields 1, 2, 3
            // or 4.
            if ((int)difficulty == 1)
            {
                random = Random.Range(1, 5);
            }

            // Covers values from 2.0 to just under 3.0. The draw 1 to 8 adds patterns 5 to 8,
            // which repeat the sides of 1 to 4. Each side keeps a one-in-four chance, so only the
            // range changes, not the odds.
            if ((int)difficulty == 2)
            {
                random = Random.Range(1, 9);
            }

            // No cast here, so this band is open-ended: 3.0, 7.5 or any larger value all draw from
            // 1 to 12. In this band each first-prefab side has 2 chances in 12 and each
            // second-prefab side 1 in 12, so the second prefab appears in one wave out of three on
            // average.
            if (difficulty >= 3)
            {
                random = Random.Range(1, 13);
            }



            // Dispatch by pattern: 1 left, 2 right, 3 top, 4 bottom. At most one branch below
            // matches, because random holds a single value for the whole call.
            if (random == 1)
            {
                // Each Random.Range(1, 3) argument is 1 or 2 with equal chance and covers one
                // anchor slot, where 1 means an enemy is placed. A wave holds four enemies on
                // average before the health check, and any count from 0 to 8 can occur.
                left(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 2)
            {
                right(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 3)
            {
                top(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 4)
            {
                bottom(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            // Patterns 5 to 8 call the same four side methods in the same order as 1 to 4, each
            // with fresh coin draws.
            if (random == 5)
            {
                left(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 6)
            {
                right(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 7)
            {
                top(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 8)
            {
                bottom(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            // Patterns 9 to 12 are the second-prefab variants of the four sides, drawn only when
            // difficulty is at least 3.
            if (random == 9)
            {
                hleft(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 10)
            {
                hright(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 11)
            {
                htop(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            if (random == 12)
            {
                hbottom(Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3), Random.Range(1, 3));
            }

            // Raised after the wave even when the side method took its fallback, and only while
            // spawnV is true.
            difficulty += 0.02f;
        }
    }



    /// <summary>
    /// Places first-prefab enemies at the children of Left whose argument equals 1, with the
    /// argument order mapping to child indices 0 to 7. Any value other than 1 skips the slot, and
    /// spawn passes 2 for an empty one.
    /// </summary>
    private void left(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        // Counts placements from this call only; enemies already in the scene are not part of the
        // comparison below.
        int spawned = 0;
        if (one == 1)
        {
            // The anchor is looked up by name twice per placement, once for position and once for
            // rotation, so each enemy copies both from its child anchor.
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(0).transform.position, GameObject.Find("Left").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(1).transform.position, GameObject.Find("Left").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(2).transform.position, GameObject.Find("Left").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(3).transform.position, GameObject.Find("Left").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(4).transform.position, GameObject.Find("Left").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(5).transform.position, GameObject.Find("Left").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(6).transform.position, GameObject.Find("Left").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(7).transform.position, GameObject.Find("Left").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // Fallback test against the player's current health. With health 3, a roll of 2 placements
        // replaces the wave, while 3 or more keeps it. With health above 8 every wave from this
        // side is replaced, and with health 0 or below none is.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            // Clears every object tagged Enemy: earlier waves, plus any of this call's placements
            // that carry the tag. Unity delays the actual destruction until late in the frame, so
            // those objects still exist while the refill below runs.
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // Refills all eight Left anchors with the first prefab, so after the fallback the side
            // holds a complete row whatever the coins produced.
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(0).transform.position, GameObject.Find("Left").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(1).transform.position, GameObject.Find("Left").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(2).transform.position, GameObject.Find("Left").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(3).transform.position, GameObject.Find("Left").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(4).transform.position, GameObject.Find("Left").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(5).transform.position, GameObject.Find("Left").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(6).transform.position, GameObject.Find("Left").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(7).transform.position, GameObject.Find("Left").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Same coin-per-slot placement and health fallback as left, using the children of the object
    /// named Right as anchors.
    /// </summary>
    private void right(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(0).transform.position, GameObject.Find("Right").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(1).transform.position, GameObject.Find("Right").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(2).transform.position, GameObject.Find("Right").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(3).transform.position, GameObject.Find("Right").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(4).transform.position, GameObject.Find("Right").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(5).transform.position, GameObject.Find("Right").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(6).transform.position, GameObject.Find("Right").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(7).transform.position, GameObject.Find("Right").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // Health is read fresh on every wave, so a change to the player's health between waves
        // changes how often this fallback fires.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // The refill ignores which coins came up 1, so slots already filled above are filled
            // again. Only the clearing step above removes the earlier copies, and only if they
            // carry the Enemy tag.
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(0).transform.position, GameObject.Find("Right").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(1).transform.position, GameObject.Find("Right").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(2).transform.position, GameObject.Find("Right").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(3).transform.position, GameObject.Find("Right").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(4).transform.position, GameObject.Find("Right").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(5).transform.position, GameObject.Find("Right").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(6).transform.position, GameObject.Find("Right").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(7).transform.position, GameObject.Find("Right").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Top side with the first prefab: the same flow as the left and right variants, anchored on
    /// the eight children of the object named Top.
    /// </summary>
    private void top(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        // Child 0 of Top receives the first coin; index order follows the child order in the scene
        // hierarchy.
        if (one == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(0).transform.position, GameObject.Find("Top").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(1).transform.position, GameObject.Find("Top").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(2).transform.position, GameObject.Find("Top").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(3).transform.position, GameObject.Find("Top").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(4).transform.position, GameObject.Find("Top").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(5).transform.position, GameObject.Find("Top").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(6).transform.position, GameObject.Find("Top").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(7).transform.position, GameObject.Find("Top").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // The comparison is strict, so a wave whose count equals health survives: with health 4,
        // exactly 4 placements is kept.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // The refill does not touch spawned, which is discarded when the method returns.
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(0).transform.position, GameObject.Find("Top").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(1).transform.position, GameObject.Find("Top").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(2).transform.position, GameObject.Find("Top").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(3).transform.position, GameObject.Find("Top").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(4).transform.position, GameObject.Find("Top").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(5).transform.position, GameObject.Find("Top").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(6).transform.position, GameObject.Find("Top").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(7).transform.position, GameObject.Find("Top").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Bottom side with the first prefab: the same eight-slot coin pass and health fallback,
    /// anchored on the children of the object named Bottom.
    /// </summary>
    private void bottom(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(0).transform.position, GameObject.Find("Bottom").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(1).transform.position, GameObject.Find("Bottom").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(2).transform.position, GameObject.Find("Bottom").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(3).transform.position, GameObject.Find("Bottom").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(4).transform.position, GameObject.Find("Bottom").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(5).transform.position, GameObject.Find("Bottom").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(6).transform.position, GameObject.Find("Bottom").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(7).transform.position, GameObject.Find("Bottom").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // With health 1 the fallback fires only on an empty roll, a chance of 1 in 256, since all
        // eight coins must come up 2.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // All eight Bottom anchors get an enemy, in child order 0 to 7.
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(0).transform.position, GameObject.Find("Bottom").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(1).transform.position, GameObject.Find("Bottom").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(2).transform.position, GameObject.Find("Bottom").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(3).transform.position, GameObject.Find("Bottom").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(4).transform.position, GameObject.Find("Bottom").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(5).transform.position, GameObject.Find("Bottom").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(6).transform.position, GameObject.Find("Bottom").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(7).transform.position, GameObject.Find("Bottom").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Second-prefab variant for the Left side, reached only through pattern 9. Slot selection and
    /// counting work as in left, but coin-selected slots receive Enemy2Fab.
    /// </summary>
    private void hleft(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            // Second-prefab placements count toward spawned exactly like first-prefab ones, so the
            // health test below does not weigh the two prefabs differently.
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(0).transform.position, GameObject.Find("Left").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(1).transform.position, GameObject.Find("Left").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(2).transform.position, GameObject.Find("Left").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(3).transform.position, GameObject.Find("Left").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(4).transform.position, GameObject.Find("Left").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(5).transform.position, GameObject.Find("Left").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(6).transform.position, GameObject.Find("Left").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Left").transform.GetChild(7).transform.position, GameObject.Find("Left").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // The refill uses Enemy1Fab, not Enemy2Fab, so a short second-prefab wave ends as a
            // full row of first-prefab enemies on the Left anchors.
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(0).transform.position, GameObject.Find("Left").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(1).transform.position, GameObject.Find("Left").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(2).transform.position, GameObject.Find("Left").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(3).transform.position, GameObject.Find("Left").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(4).transform.position, GameObject.Find("Left").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(5).transform.position, GameObject.Find("Left").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(6).transform.position, GameObject.Find("Left").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Left").transform.GetChild(7).transform.position, GameObject.Find("Left").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Second-prefab variant for Right, reached only through pattern 10. Its fallback also refills
    /// with the first prefab.
    /// </summary>
    private void hright(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(0).transform.position, GameObject.Find("Right").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(1).transform.position, GameObject.Find("Right").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(2).transform.position, GameObject.Find("Right").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(3).transform.position, GameObject.Find("Right").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(4).transform.position, GameObject.Find("Right").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(5).transform.position, GameObject.Find("Right").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(6).transform.position, GameObject.Find("Right").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Right").transform.GetChild(7).transform.position, GameObject.Find("Right").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // Example: with health 5, a roll placing 4 second-prefab enemies clears the Enemy-tagged
        // objects and places eight first-prefab enemies, while a roll placing 5 keeps the
        // second-prefab wave.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(0).transform.position, GameObject.Find("Right").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(1).transform.position, GameObject.Find("Right").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(2).transform.position, GameObject.Find("Right").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(3).transform.position, GameObject.Find("Right").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(4).transform.position, GameObject.Find("Right").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(5).transform.position, GameObject.Find("Right").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(6).transform.position, GameObject.Find("Right").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Right").transform.GetChild(7).transform.position, GameObject.Find("Right").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Second-prefab variant for Top, reached only through pattern 11 when difficulty is at least
    /// 3.
    /// </summary>
    private void htop(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(0).transform.position, GameObject.Find("Top").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(1).transform.position, GameObject.Find("Top").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(2).transform.position, GameObject.Find("Top").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(3).transform.position, GameObject.Find("Top").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(4).transform.position, GameObject.Find("Top").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(5).transform.position, GameObject.Find("Top").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(6).transform.position, GameObject.Find("Top").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Top").transform.GetChild(7).transform.position, GameObject.Find("Top").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // This fallback is the only path that puts first-prefab enemies on the Top anchors during
        // a wave drawn as pattern 11.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // Refills Top children 0 to 7 with the first prefab.
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(0).transform.position, GameObject.Find("Top").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(1).transform.position, GameObject.Find("Top").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(2).transform.position, GameObject.Find("Top").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(3).transform.position, GameObject.Find("Top").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(4).transform.position, GameObject.Find("Top").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(5).transform.position, GameObject.Find("Top").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(6).transform.position, GameObject.Find("Top").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Top").transform.GetChild(7).transform.position, GameObject.Find("Top").transform.GetChild(7).transform.rotation);
        }
    }

    /// <summary>
    /// Second-prefab variant for Bottom, reached only through pattern 12, the last of the eight
    /// side methods dispatched by spawn.
    /// </summary>
    private void hbottom(int one, int two, int three, int four, int five, int six, int seven, int eight)
    {
        int spawned = 0;
        if (one == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(0).transform.position, GameObject.Find("Bottom").transform.GetChild(0).transform.rotation);
            spawned++;
        }

        if (two == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(1).transform.position, GameObject.Find("Bottom").transform.GetChild(1).transform.rotation);
            spawned++;
        }

        if (three == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(2).transform.position, GameObject.Find("Bottom").transform.GetChild(2).transform.rotation);
            spawned++;
        }

        if (four == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(3).transform.position, GameObject.Find("Bottom").transform.GetChild(3).transform.rotation);
            spawned++;
        }

        if (five == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(4).transform.position, GameObject.Find("Bottom").transform.GetChild(4).transform.rotation);
            spawned++;
        }

        if (six == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(5).transform.position, GameObject.Find("Bottom").transform.GetChild(5).transform.rotation);
            spawned++;
        }

        if (seven == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(6).transform.position, GameObject.Find("Bottom").transform.GetChild(6).transform.rotation);
            spawned++;
        }

        if (eight == 1)
        {
            Instantiate(Enemy2Fab, GameObject.Find("Bottom").transform.GetChild(7).transform.position, GameObject.Find("Bottom").transform.GetChild(7).transform.rotation);
            spawned++;
        }

        // Counts only this call's second-prefab placements, with the same strict less-than rule as
        // every other side method.
        if (spawned < GameObject.Find("PlayerObj").GetComponent<Player>().health)
        {
            foreach (GameObject g in GameObject.FindGameObjectsWithTag("Enemy"))
            {
                Destroy(g);
            }
            // After this refill the wave is eight first-prefab enemies. Control then returns to
            // spawn, which raises difficulty by 0.02.
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(0).transform.position, GameObject.Find("Bottom").transform.GetChild(0).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(1).transform.position, GameObject.Find("Bottom").transform.GetChild(1).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(2).transform.position, GameObject.Find("Bottom").transform.GetChild(2).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(3).transform.position, GameObject.Find("Bottom").transform.GetChild(3).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(4).transform.position, GameObject.Find("Bottom").transform.GetChild(4).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(5).transform.position, GameObject.Find("Bottom").transform.GetChild(5).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(6).transform.position, GameObject.Find("Bottom").transform.GetChild(6).transform.rotation);
            Instantiate(Enemy1Fab, GameObject.Find("Bottom").transform.GetChild(7).transform.position, GameObject.Find("Bottom").transform.GetChild(7).transform.rotation);
        }
    }
}

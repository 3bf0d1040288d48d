using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the stand-in's scene, clock and PlayerPrefs, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with an empty writer, which
    /// Load installs as the console.
    /// </summary>
    StringWriter output = new StringWriter();

    // Loads a scene as the example does, with a fresh PlayerPrefs file and the mouse at the centre.
    string Load(int scene, string prefs = null)
    {
        Console.SetOut(output);
        // With no path, a fresh temp file is used, so no high score or volume carries over from
        // another test; the path is returned so a test can reload it.
        prefs = prefs ?? Path.GetTempFileName();
        PlayerPrefs.Load(prefs);
        // Time and Input are statics shared by all tests, so they are reset before the scene
        // loads; the mouse at (500,500) sits at the world origin.
        Time.timeScale = 1;
        Input.mousePosition = new Vector3(500, 500, 0);
        Scenes.Register();
        Engine.Load(scene);
        return prefs;
    }

    static T Get<T>(string name)
    {
        // Find gives null for a missing name, so Get then throws instead of returning a component.
        return GameObject.Find(name).GetComponent<T>();
    }

    static GameObject[] Enemies()
    {
        return GameObject.FindGameObjectsWithTag("Enemy");
    }

    // Every enemy stands on the same one of the four edges.
    static bool OneEdge(GameObject[] enemies)
    {
        // Edges are counted by exact float equality: 0 is x = -5, 1 is x = 5, 2 is y = 5 and 3 is
        // y = -5.
        int[] edges = new int[4];
        foreach (GameObject enemy in enemies)
        {
            Vector3 p = enemy.transform.position;
            edges[0] += p.x == -5 ? 1 : 0;
            edges[1] += p.x == 5 ? 1 : 0;
            edges[2] += p.y == 5 ? 1 : 0;
            edges[3] += p.y == -5 ? 1 : 0;
        }
        // True when one edge counted every enemy, for example 4 enemies with counts {0,4,0,0}; an
        // empty array matches length 0 and also gives true.
        return Array.IndexOf(edges, enemies.Length) >= 0;
    }

    [Fact]
    public void Menu()
    {
        Load(0);
        Get<AudioSource>("Music").volume = 0.2f;
        PlayerPrefs.SetInt("highScore", 7);
        // One frame should store volumeB as 1 and set the music back to 1, overwriting the 0.2 set
        // above.
        Engine.Frame();
        Assert.Equal(1f, PlayerPrefs.GetFloat("volumeB"));
        Assert.Equal(1f, Get<AudioSource>("Music").volume);
        Program.Click(GameObject.Find("Menu"), "DeleteScore");
        Assert.False(PlayerPrefs.HasKey("highScore"));
        Program.Click(GameObject.Find("Menu"), "Play");
        // Play keeps the menu for more than 1.9 s but less than 2.1 s, and then the round scene
        // with PlayerObj replaces it.
        Engine.Wait(1.9f);
        Assert.NotNull(GameObject.Find("Menu"));
        Engine.Wait(0.2f);
        Assert.Null(GameObject.Find("Menu"));
        Assert.NotNull(GameObject.Find("PlayerObj"));
    }

    [Fact]
    public void RoundStart()
    {
        string prefs = Path.GetTempFileName();
        // The prefs file holds one "key value" line per entry.
        File.WriteAllText(prefs, "highScore 9\n");
        Load(1, prefs);
        Engine.Wait(1);
        // One second in, the start banner is about half faded; at 2.05 s it is gone, the score has
        // reached 1 and the first wave stands on one edge.
        Assert.InRange(Get<CanvasGroup>("GameStart").alpha, 0.45f, 0.55f);
        Assert.Equal("9", Get<TMP_Text>("High Score").text);
        Assert.Equal(0, Get<Player>("PlayerObj").score);
        Assert.Empty(Enemies());
        Engine.Wait(1.05f);
        Assert.Equal(0f, Get<CanvasGroup>("GameStart").alpha);
        Assert.Equal(1, Get<Player>("PlayerObj").score);
        Assert.NotEmpty(Enemies());
        Assert.True(OneEdge(Enemies()));
    }

    [Fact]
    public void Moving()
    {
        Load(1);
        Transform player = GameObject.Find("PlayerObj").transform;
        // The mouse offset from the centre divided by 100 gives the world position: (850-500)/100
        // = 3.5 and (150-500)/100 = -3.5.
        Input.mousePosition = new Vector3(850, 150, 0);
        Engine.Frame();
        Assert.Equal(3.5f, player.position.x, 3);
        Assert.Equal(-3.5f, player.position.y, 3);
        // A mouse far off screen leaves the player at ±4.15 on each axis.
        Input.mousePosition = new Vector3(-2000, 2000, 0);
        Engine.Frame();
        Assert.Equal(-4.15f, player.position.x);
        Assert.Equal(4.15f, player.position.y);
        Input.mousePosition = new Vector3(550, 500, 0);
        // After the mouse moves to (550,500), the cursor is hidden; after it returns to the
        // centre, it is shown again.
        Engine.Wait(0.05f);
        Assert.False(Cursor.visible);
        Input.mousePosition = new Vector3(500, 500, 0);
        Engine.Wait(0.05f);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void Waves()
    {
        Load(1);
        Engine.Frame();
        enemySpawner spawner = Get<enemySpawner>("enemy spawn");
        // A first spawn gives 3 to 8 enemies, each with its own straight bullet, and leaves
        // difficulty at 1.02.
        spawner.spawn();
        Engine.Frame();
        Assert.InRange(Enemies().Length, 3, 8);
        Assert.True(OneEdge(Enemies()));
        foreach (GameObject enemy in Enemies())
        {
            Assert.NotNull(enemy.GetComponent<Enemy1>().bulletStraightFab.GetComponent<bulletStraight>());
        }
        Assert.Equal(1.02f, spawner.difficulty, 4);

        Get<Player>("PlayerObj").health = 9;
        // With health set to 9, the next wave is exactly 8 enemies, again on one edge.
        spawner.spawn();
        Engine.Frame();
        Assert.Equal(8, Enemies().Length);
        Assert.True(OneEdge(Enemies()));

        spawner.spawnV = false;
        // With spawnV false, spawn adds no enemies, but difficulty still rises by 0.02, to 1.04.
        spawner.spawn();
        Engine.Frame();
        Assert.Equal(8, Enemies().Length);
        Assert.Equal(1.04f, spawner.difficulty, 4);

        spawner.spawnV = true;
        spawner.difficulty = 3;
        bool wobble = false;
        // At difficulty 3, the bullet type varies between spawns, so up to 100 spawns are tried,
        // stopping at the first wobbling bullet.
        for (int i = 0; i < 100 && !wobble; i++)
        {
            spawner.spawn();
            foreach (GameObject enemy in Enemies())
            {
                wobble = wobble || enemy.GetComponent<Enemy1>().bulletStraightFab.GetComponent<bulletWobble1>() != null;
            }
        }
        Assert.True(wobble);
    }

    [Fact]
    public void EnemyFire()
    {
        Load(1);
        enemySpawner spawner = Get<enemySpawner>("enemy spawn");
        Transform slot = GameObject.Find("Left").transform.GetChild(0);
        // Each instance gets its own bullet object rather than the prefab's one, so that bullet
        // can be tracked alone.
        GameObject enemy = UnityEngine.Object.Instantiate(spawner.Enemy1Fab, slot.position, slot.rotation);
        GameObject bullet = enemy.GetComponent<Enemy1>().bulletStraightFab;
        Assert.NotSame(spawner.Enemy1Fab.GetComponent<Enemy1>().bulletStraightFab, bullet);
        // At difficulty 1 nothing fires within 0.5 s; at difficulty 2 the bullet fires within 0.1
        // s, prints "bullet", takes the Enemy tag and moves at 8 along +x from the left edge.
        Engine.Wait(0.5f);
        Assert.DoesNotContain(bullet, Enemies());
        Assert.DoesNotContain("bullet", output.ToString());
        spawner.difficulty = 2;
        Engine.Wait(0.1f);
        Assert.Contains(bullet, Enemies());
        Assert.Contains("bullet", output.ToString());
        Vector2 velocity = bullet.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(8f, velocity.x, 3);
        Assert.Equal(0f, velocity.y, 3);
        Assert.True(bullet.transform.position.x > -5);

        spawner.difficulty = 6.26f;
        Engine.Wait(0.05f);
        // At difficulty 6.26 the test expects a bullet speed of exactly 25.
        Assert.Equal(25f, bullet.GetComponent<bulletStraight>().vel);

        spawner.difficulty = 1;
        GameObject wobbler = UnityEngine.Object.Instantiate(spawner.Enemy2Fab, slot.position, slot.rotation);
        // After one second the Enemy2 bullet is past x = -4 and more than 0.5 from the slot's y.
        Engine.Wait(1);
        Vector3 wobble = wobbler.GetComponent<Enemy1>().bulletStraightFab.transform.position;
        Assert.True(wobble.x > -4);
        Assert.True(Math.Abs(wobble.y - slot.position.y) > 0.5f);
    }

    [Fact]
    public void GettingHit()
    {
        Load(1);
        Engine.Frame();
        Player player = Get<Player>("PlayerObj");
        Transform camera = GameObject.Find("Main Camera").transform;
        // A -90 degree z rotation turns the local up vector (0,1) into (1,0) under the stub's
        // Rotate, so the enemy at (-2,0) faces the player at the origin.
        GameObject enemy = UnityEngine.Object.Instantiate(Get<enemySpawner>("enemy spawn").Enemy1Fab, new Vector3(-2, 0, 0), Quaternion.Euler(0, 0, -90));
        GameObject bullet = enemy.GetComponent<Enemy1>().bulletStraightFab;
        // Up to 90 frames are allowed for the hit; the loop stops as soon as health drops below 3.
        for (int i = 0; i < 90 && player.health == 3; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(2, player.health);
        Assert.Contains("hurt", output.ToString());
        Assert.NotNull(GameObject.Find("HitParticle(Clone)"));
        Assert.DoesNotContain(bullet, Enemies());
        // Right after the hit the camera is off z = -10; 0.1 s later it is back at (0,0,-10).
        Assert.NotEqual(-10f, camera.position.z);
        Engine.Wait(0.1f);
        Assert.Equal("(0.00, 0.00, -10.00)", camera.position.ToString());
        Assert.Equal("2", Get<TMP_Text>("Health").text);
    }

    [Fact]
    public void Score()
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllText(prefs, "highScore 2\n");
        Load(1, prefs);
        Player player = Get<Player>("PlayerObj");
        // With a stored high score of 2, at 3.05 s both texts show 2; at 4.05 s the score of 3
        // passes it and both show 3.
        Engine.Wait(3.05f);
        Assert.Equal("2", Get<TMP_Text>("Score").text);
        Assert.Equal("2", Get<TMP_Text>("High Score").text);
        Engine.Wait(1);
        Assert.Equal("3", Get<TMP_Text>("Score").text);
        Assert.Equal("3", Get<TMP_Text>("High Score").text);
        player.health = 0;
        // After death, the final score shows 3 and the high score stays 3.
        Engine.Wait(2);
        Assert.Equal("3", Get<TMP_Text>("Final Score").text);
        Assert.Equal("3", Get<TMP_Text>("High Score").text);
    }

    [Fact]
    public void Death()
    {
        string prefs = Load(1);
        Engine.Wait(3.1f);
        Assert.NotEmpty(Enemies());
        Player player = Get<Player>("PlayerObj");
        player.health = 0;
        // Two frames let death take effect: enemies cleared, background hidden, spawning stopped,
        // player scaled to 0 and a DiePanel shown.
        Engine.Frame();
        Engine.Frame();
        Assert.Empty(Enemies());
        Assert.Equal(0f, Get<CanvasGroup>("Background").alpha);
        Assert.Contains("explosion", output.ToString());
        Assert.False(Get<enemySpawner>("enemy spawn").spawnV);
        Assert.NotNull(GameObject.Find("ExplodeParticle(Clone)"));
        Assert.Equal(0f, player.transform.localScale.x);
        // DiePanel clones are untagged, so they are counted among untagged objects to check that
        // exactly one was made.
        int panels = 0;
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Untagged"))
        {
            panels += obj.name == "DiePanel(Clone)" ? 1 : 0;
        }
        Assert.Equal(1, panels);
        // Reloading the file from disk checks that the high score of 2 reached at 3.1 s was
        // written out.
        PlayerPrefs.Load(prefs);
        Assert.Equal(2, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void Restart()
    {
        Load(1);
        Player player = Get<Player>("PlayerObj");
        enemySpawner spawner = Get<enemySpawner>("enemy spawn");
        Engine.Wait(4.1f);
        player.health = 0;
        Engine.Frame();
        // The restart waits about 2 s: health is still 0 at 1.9 s. By 2.1 s, health is 3, the
        // score is 0 or 1 and difficulty is 1.02 after one wave. The scale is 0.5 and spawning is
        // back on.
        Program.Click(GameObject.Find("DiePanel(Clone)"), "delete_");
        Engine.Wait(1.9f);
        Assert.Equal(0, player.health);
        Engine.Wait(0.2f);
        Assert.Equal(3, player.health);
        Assert.InRange(player.score, 0, 1);
        Assert.Equal(1.02f, spawner.difficulty, 4);
        Assert.Equal(0.5f, player.transform.localScale.x);
        Assert.True(spawner.spawnV);
        Assert.NotEmpty(Enemies());
        Assert.Null(GameObject.Find("DiePanel(Clone)"));
    }

    [Fact]
    public void FieldReset()
    {
        Load(1);
        Engine.Wait(2.1f);
        GameObject[] first = Enemies();
        // Health 1 leaves the refill rule, which clears the field by itself, to empty waves only.
        Get<Player>("PlayerObj").health = 1;
        UnityEngine.Object.Instantiate(Get<enemySpawner>("enemy spawn").Enemy1Fab, new Vector3(4.5f, 0, 0), Quaternion.Euler(0, 0, -90));
        Engine.Wait(1);
        Assert.NotEmpty(Enemies());
        foreach (GameObject enemy in first)
        {
            Assert.DoesNotContain(enemy, Enemies());
        }
        Assert.Equal(1.04f, Get<enemySpawner>("enemy spawn").difficulty, 4);
    }

    [Fact]
    public void SoundSettings()
    {
        string prefs = Load(1);
        Engine.Wait(0.1f);
        Assert.Equal(1f, Get<AudioSource>("hurt1").volume);
        Assert.Equal(1f, Get<AudioSource>("button1").volume);
        // Volume sets the hurt, explosion and bullet sources; Volume B sets the button sources.
        Get<Slider>("Volume").value = 0.4f;
        Get<Slider>("Volume B").value = 0.7f;
        Engine.Frame();
        Assert.Equal(0.4f, Get<AudioSource>("hurt1").volume);
        Assert.Equal(0.4f, Get<AudioSource>("explosion3").volume);
        Assert.Equal(0.4f, Get<AudioSource>("bullet2").volume);
        Assert.Equal(0.7f, Get<AudioSource>("button8").volume);
        // Reloading with the same prefs file restores both slider values.
        Load(1, prefs);
        Engine.Wait(0.1f);
        Assert.Equal(0.4f, Get<Slider>("Volume").value);
        Assert.Equal(0.7f, Get<AudioSource>("button1").volume);
    }

    [Fact]
    public void Pause()
    {
        Load(1);
        Engine.Wait(2.7f);
        Player player = Get<Player>("PlayerObj");
        GameObject bullet = Enemies()[0].GetComponent<Enemy1>().bulletStraightFab;
        // StopTime freezes the score and bullet position for 2 s; after StartTime the score rises
        // by one within 1.05 s and the bullet moves again.
        Program.Click(GameObject.Find("Pause"), "StopTime");
        int score = player.score;
        Vector3 position = bullet.transform.position;
        Engine.Wait(2);
        Assert.Equal(score, player.score);
        Assert.Equal(position, bullet.transform.position);
        Program.Click(GameObject.Find("Pause"), "StartTime");
        Engine.Wait(1.05f);
        Assert.Equal(score + 1, player.score);
        Assert.NotEqual(position, bullet.transform.position);
    }

    [Fact]
    public void DropdownSample()
    {
        Load(0);
        Program.Click(GameObject.Find("Dropdown Sample"), "OnButtonClick");
        // With no selection the sample reports an error; with values 1 and 2 it lists them as "1 -
        // 2".
        Assert.Equal("Error: Please make a selection", Get<TMP_Text>("Dropdown Text").text);
        Get<TMP_Dropdown>("Dropdown").value = 1;
        Get<TMP_Dropdown>("Dropdown Placeholder").value = 2;
        Program.Click(GameObject.Find("Dropdown Sample"), "OnButtonClick");
        Assert.Equal("Selected values:\n1 - 2", Get<TMP_Text>("Dropdown Text").text);
    }

    [Fact]
    public void PhoneNumber()
    {
        Load(0);
        GameObject phone = GameObject.Find("Phone");
        // The letter is dropped and ten digits are formatted as (123) 456-7890; a further digit
        // leaves the text unchanged.
        Program.TypeInto(phone, "12a34567890");
        Assert.Equal("(123) 456-7890", Get<TMP_Text>("Phone").text);
        Program.TypeInto(phone, "5");
        Assert.Equal("(123) 456-7890", Get<TMP_Text>("Phone").text);
        // After a deletion the missing separators come back with the next digit.
        Get<TMP_Text>("Phone").text = "(123";
        Program.TypeInto(phone, "4");
        Assert.Equal("(123) 4", Get<TMP_Text>("Phone").text);
        Get<TMP_Text>("Phone").text = "(123) 456";
        Program.TypeInto(phone, "7");
        Assert.Equal("(123) 456-7", Get<TMP_Text>("Phone").text);
    }
}

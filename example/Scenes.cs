/*
 * Builds each scene in code. Register hands the two builders to the engine under indexes 0 and 1,
 * and Engine.Load runs one after clearing the previous scene's objects. Each builder creates
 * GameObjects, adds the game's scripts and wires their references, setting non-public fields
 * through reflection. Objects made with Engine.Prefab stay out of the scene and appear only as
 * copies made by Instantiate. Menu also fills validators, which Program.TypeInto reads by object
 * name.
 */
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu (scene 0) and the game (scene 1) from the scripts, as the engine loads them,
/// with only the objects and field values that the scripts find by name or read.
/// </summary>
public static class Scenes
{
    // The validator of each input field, by the name of the field's object.
    public static Dictionary<string, TMP_InputValidator> validators = new Dictionary<string, TMP_InputValidator>();

    public static void Register()
    {
        Engine.AddScene(0, "Menu", Menu);
        Engine.AddScene(1, "Game", Game);
    }

    static void Menu()
    {
        MenuController menu = new GameObject("Menu").AddComponent<MenuController>();
        menu.main = new GameObject("Music").AddComponent<AudioSource>();
        menu.temp = true;
        DropdownSample sample = new GameObject("Dropdown Sample").AddComponent<DropdownSample>();
        // These fields of the sample are not public, so Serialize sets them by reflection.
        Serialize(sample, "text", new GameObject("Dropdown Text").AddComponent<TextMeshProUGUI>());
        Serialize(sample, "dropdownWithoutPlaceholder", new GameObject("Dropdown").AddComponent<TMP_Dropdown>());
        TMP_Dropdown placeholder = new GameObject("Dropdown Placeholder").AddComponent<TMP_Dropdown>();
        placeholder.value = -1;
        Serialize(sample, "dropdownWithPlaceholder", placeholder);
        new GameObject("Phone").AddComponent<TextMeshProUGUI>();
        validators["Phone"] = new TMP_PhoneNumberValidator();
    }

    static void Game()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScript>();

        AudioManager audio = new GameObject("Audio Manager").AddComponent<AudioManager>();
        // Each public AudioSource field gets its own child object named after the field, so a
        // field added to AudioManager is filled with no change here.
        foreach (FieldInfo field in typeof(AudioManager).GetFields())
        {
            if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(audio, Child(audio.gameObject, field.Name).AddComponent<AudioSource>());
            }
        }
        audio.volumeSlider = new GameObject("Volume");
        audio.volumeSlider.AddComponent<Slider>();
        audio.volumeSliderB = new GameObject("Volume B");
        audio.volumeSliderB.AddComponent<Slider>();

        enemySpawner spawner = new GameObject("enemy spawn").AddComponent<enemySpawner>();
        spawner.Enemy1Fab = Enemy<bulletStraight>("Enemy1Fab");
        spawner.Enemy2Fab = Enemy<bulletWobble1>("Enemy2Fab");
        Edge("Left", new Vector3(-1, 0, 0), -90);
        Edge("Right", new Vector3(1, 0, 0), 90);
        Edge("Top", new Vector3(0, 1, 0), 180);
        Edge("Bottom", new Vector3(0, -1, 0), 0);

        GameObject playerObj = new GameObject("PlayerObj");
        // Scale does not shrink the collider: Overlaps uses the box size and offset in world
        // units, so the half-unit box below alone sets the player's hit area.
        playerObj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Player player = playerObj.AddComponent<Player>();
        playerObj.AddComponent<PlayerMove>();
        Box(playerObj, 0, 0, 0.5f, 0.5f);
        player.HitParticle = Engine.Prefab("HitParticle");
        player.ExplodeParticle = Engine.Prefab("ExplodeParticle");
        player.DiePanel = Engine.Prefab("DiePanel");
        player.DiePanel.AddComponent<UIFade>();
        // Final Score is a child of the prefab, so each copy of the panel carries its own score
        // text.
        GameObject finalScore = Child(player.DiePanel, "Final Score");
        finalScore.AddComponent<TextMeshProUGUI>();
        finalScore.AddComponent<Score>();

        player.GameStart = new GameObject("GameStart");
        player.GameStart.AddComponent<CanvasGroup>();
        player.GameStart.AddComponent<UIFade>().str = "GameStart";
        GameObject background = new GameObject("Background");
        player.Background = background.AddComponent<CanvasGroup>();
        background.AddComponent<ShootReset>().PlayerObj = playerObj;
        // Four 1-unit-thick boxes centred 6 units out make a closed square whose inner edges at
        // ±5.5 lie just outside the spawn slots at ±5, so an object leaving the arena overlaps
        // Background and its scripts get OnTriggerEnter2D.
        Box(background, 6, 0, 1, 13);
        Box(background, -6, 0, 1, 13);
        Box(background, 0, 6, 13, 1);
        Box(background, 0, -6, 13, 1);
        player.Background_ = new GameObject("Background_").AddComponent<CanvasGroup>();
        player.score_ = new GameObject("Score").AddComponent<TextMeshProUGUI>();
        player.hScore_ = new GameObject("High Score").AddComponent<TextMeshProUGUI>();
        player.text = new GameObject("Health").AddComponent<TextMeshProUGUI>();
        new GameObject("GameResetObj").AddComponent<GameResetScript>().PlayerObj = playerObj;
        new GameObject("Pause").AddComponent<UITimeScale>();
    }

    // An enemy prefab whose Enemy1 holds its own inactive bullet child.
    static GameObject Enemy<TBullet>(string name) where TBullet : Component
    {
        GameObject enemy = Engine.Prefab(name);
        enemy.tag = "Enemy";
        Box(enemy, 0, 0, 0.5f, 0.5f);
        GameObject bullet = Child(enemy, "bullet");
        bullet.tag = "Enemy";
        Box(bullet, 0, 0, 0.25f, 0.25f);
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<TBullet>();
        // The bullet starts inactive, so it is not found, run or collided while it sits under the
        // enemy; Copy keeps activeSelf, so copies of it start inactive too.
        bullet.SetActive(false);
        // When the prefab is instantiated, Remap points the copy's bulletStraightFab at its own
        // copied bullet, because the bullet lies inside the copied hierarchy.
        enemy.AddComponent<Enemy1>().bulletStraightFab = bullet;
        return enemy;
    }

    // Eight spawn slots 5 units out on one side, one unit apart, with up pointing across the arena.
    static void Edge(string name, Vector3 side, float angle)
    {
        GameObject edge = new GameObject(name);
        for (int i = 0; i < 8; i++)
        {
            float along = i - 3.5f;
            Transform slot = Child(edge, name + " " + i).transform;
            // For Left, side is (-1, 0, 0), so slot 0 (along -3.5) lands at (-5, 3.5) and slot 7
            // at (-5, -3.5); for Top, side is (0, 1, 0) and x runs from -3.5 to 3.5 at y 5.
            slot.position = side * 5 + new Vector3(side.y * along, side.x * along, 0);
            slot.rotation = Quaternion.Euler(0, 0, angle);
        }
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // Setting parent removes the new object from Engine.roots, where its constructor put it,
        // so it is found and run only through its parent.
        child.transform.parent = parent.transform;
        return child;
    }

    static void Box(GameObject obj, float x, float y, float width, float height)
    {
        Collider2D box = obj.AddComponent<Collider2D>();
        box.offset = new Vector2(x, y);
        box.size = new Vector2(width, height);
    }

    static void Serialize(object script, string field, object value)
    {
        // GetField asks for non-public instance fields only, so a public or misspelled name
        // returns null and the call throws NullReferenceException.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}

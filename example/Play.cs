// The start: the host's part, the two scenes and a frame a line of input (see README.md).
// Sprites and clip are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Created anew by each MainMenu build and read by Step for the selected button; while Level1
    /// runs it still holds the last menu's instance.
    /// </summary>
    public static EventSystem eventSystem;

    public static void Main()
    {
        Setup();
        string line;
        // The loop ends at end of input, or after a Step in which a quit was requested, before
        // another line is read.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Step(line));
        }
        Console.WriteLine(Engine.quit ? "Quit" : "End of input");
    }

    /// <summary>
    /// Can be called again to restart, because it only asks for MainMenu and the next Engine.Frame
    /// clears every old object before building it.
    /// </summary>
    public static void Setup()
    {
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["Level1"] = Level1;
        Engine.quit = false;
        Engine.next = "MainMenu";
    }

    public static string Step(string line)
    {
        // Words that are not KeyCode names, such as "click" or "Start", are dropped, so "click
        // Start" holds no key. Matching is case-sensitive, and an empty line holds no key.
        Input.keys = line.Split(' ').Where(word => Enum.IsDefined(typeof(KeyCode), word)).Select(Enum.Parse<KeyCode>).ToHashSet();
        Engine.Frame();
        var menu = GameObject.Find("Menu")?.GetComponent<ButtonManager>();
        // Buttons are handled after the frame, so a scene they ask for is built at the start of
        // the next Step. Without a click, Return presses whatever object is selected.
        var button = line.StartsWith("click ") ? line.Substring(6)
            : Input.GetKey(KeyCode.Return) ? eventSystem.currentSelectedGameObject?.name : null;
        if (menu != null && button == "Start")
        {
            menu.StartButton("Level1");
        }
        if (menu != null && button == "Quit")
        {
            menu.QuitButton();
        }
        // Engine.scene still names the scene built during this frame, so a Step that clicks Start
        // still reports the menu.
        if (Engine.scene == "MainMenu")
        {
            return "MainMenu selected " + eventSystem.currentSelectedGameObject?.name;
        }
        var player = GameObject.Find("Player");
        var enemy = GameObject.Find("Enemy");
        // Positions and velocities print with two decimals.
        return $"Level1 player {player.transform.position} State {player.GetComponent<Animator>().GetFloat("State")}"
            + $" camera {GameObject.Find("Main Camera").transform.position} enemy {enemy.transform.position}"
            + $" velocity {enemy.GetComponent<Rigidbody2D>().velocity} score{GameMaster.gm.countText.text}"
            + $" marks {Sprite("Mark1")} {Sprite("Mark2")}";
    }

    public static string Sprite(string mark) => GameObject.Find(mark).GetComponent<SpriteRenderer>().sprite.name;

    static void MainMenu()
    {
        eventSystem = new EventSystem();
        var start = new GameObject("Start");
        new GameObject("Quit");
        var menu = new GameObject("Menu");
        menu.AddComponent<ButtonManager>();
        var select = menu.AddComponent<SelectOnInput>();
        select.eventSystem = eventSystem;
        select.selectedObject = start;
    }

    static void Level1()
    {
        new GameObject("GameMaster").AddComponent<GameMaster>().countText = new Text();
        var player = Box("Player", 0, 0, 1, 1);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<PlayerController>().speed = 10;
        player.AddComponent<PlayerManager>();
        player.AddComponent<KillPlayer>();
        player.AddComponent<AudioSource>();
        player.AddComponent<AudioScore>().Points = new AudioClip { name = "Points" };
        var camera = new GameObject("Main Camera");
        // The camera starts 10 units behind the player on z, and the tests expect it to keep that
        // offset.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraController>().player = player;
        // The side walls span y from -5.5 to 5.5 and the top and bottom walls span x from -8.5 to
        // 8.5. A 1 by 1 box centred at x -7.5 therefore overlaps the left wall by half a unit.
        Box("wall", -8, 0, 1, 11);
        Box("wall2", 8, 0, 1, 11);
        Box("wall3", 0, -5, 17, 1);
        Box("wall4", 0, 5, 17, 1);
        var enemy = Box("Enemy", 0, 3, 1, 1);
        enemy.tag = "Enemy";
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<EnemyMovement>();
        Mark("Mark1", 3);
        Mark("Mark2", -3);
    }

    /// <summary>
    /// The collider is centred on the position with the full width and height. Two boxes touch when
    /// the gap between their centres on each axis is below half their summed sizes.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, float height)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y, 0);
        box.AddComponent<Collider2D>().size = new Vector2(width, height);
        return box;
    }

    static void Mark(string name, float x)
    {
        var mark = Box(name, x, 0, 1, 1);
        // A trigger makes the engine send OnTriggerEnter2D with the other collider, instead of
        // OnCollisionEnter2D.
        mark.GetComponent<Collider2D>().isTrigger = true;
        var balls = mark.AddComponent<MarkController>();
        balls.WhiteBall = new Sprite { name = "WhiteBall" };
        balls.BlueBall = new Sprite { name = "BlueBall" };
        balls.RedBall = new Sprite { name = "RedBall" };
        mark.AddComponent<SpriteRenderer>().sprite = balls.WhiteBall;
    }
}

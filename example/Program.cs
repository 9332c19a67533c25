// Does the Unity host's part: builds the scenes, runs the commands typed, prints what shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Held so Click can call these scripts directly; each is replaced by a new instance whenever
    /// its scene is built again.
    /// </summary>
    static enter_game title;
    static GameOverScript gameOver;

    public static void Main()
    {
        Start();
        // Begins with "0", which runs no frame, so the starting state prints before any input;
        // ends at end of input or on quit.
        for (string line = "0"; line != null && line != "quit"; line = Console.ReadLine())
            Console.WriteLine(Command(line));
    }

    public static void Start()
    {
        SceneManager.scenes["Title"] = Title;
        SceneManager.scenes["SampleScene"] = SampleScene;
        SceneManager.LoadScene("Title");
        Engine.RunFrame();
    }

    // Runs a command; returns the scene and each active object, its Text and position.
    public static string Command(string line)
    {
        // A number runs that many frames, none when zero or negative; a KeyCode name in any case,
        // such as "space", runs one frame with that key down; click runs no frame.
        if (int.TryParse(line, out int frames))
            for (; frames > 0; frames--)
                Engine.RunFrame();
        else if (line == "click")
            Click();
        else if (Enum.TryParse(line, true, out KeyCode key))
            Engine.RunFrame(key);
        else
            return "commands: space, w, a, d, s, N (frames), click, quit";
        // Active objects print in the order they entered Engine.objects, a Text's string before
        // the position, as in " | HP 3 (0, 0)".
        return SceneManager.GetActiveScene().name + string.Concat(Engine.objects.Where(o => o.activeSelf)
            .Select(o => $" | {o.name} {(o.GetComponent<Text>() is Text t ? t.text + " " : "")}{o.transform.position}"));
    }

    static void Title()
    {
        title = new enter_game { clickSound = Make("ClickSound") };
        Make("Title", title);
    }

    static void SampleScene()
    {
        var hp = new Text { text = "3" };
        var score = new Text { text = "0" };
        Make("HP", new HealthScript { health = 3, hp = hp }, hp).tag = "HP";
        Make("Score", new ScoreScript { scoreText = score }, score).tag = "Score";
        // The Lord script and the game-over script both hold this same hidden object.
        var screen = Hidden("GameOverScreen");
        gameOver = new GameOverScript { hpEval = hp, gameOverScreen = screen, clickVoice = Make("ClickVoice") };
        Make("GameOver", gameOver);
        var body = new Rigidbody2D { gravityScale = 4 };
        // Lord_shadow and Pipe are built without Make, so they stay out of Engine.objects and take
        // no part in frames; only copies made by Instantiate do.
        var lord = new Lord_script
        {
            Lord_shadow = new GameObject("Lord_shadow", new ShadowScript()),
            myRigidBody = body,
            flyingStrength = 30,
            gameOverScreen = screen,
            BGM = Make("BGM"),
            LoseAudio = Hidden("LoseAudio"),
            MoveAudio = Hidden("MoveAudio"),
        };
        Make("Lord", lord, body, Box(6, 6, 0)).layer = 3;
        // Gap trigger 10 by 20 on the pipe's centre, with solid walls spanning y 10 to 60 and -60
        // to -10.
        var pipe = new GameObject("Pipe", new Pipe_Moving_Script { moveSpeed = 25 }, new CollisionScript(), new pipeMiddleScript(),
            Box(10, 20, 0, true), Box(10, 50, 35), Box(10, 50, -35));
        Make("PipeSpawner", new PipeSpawnerScript { Pipe = pipe, SpawnRate = 4, range = 20 }).transform.position = new Vector3(100, 0, 0);
    }

    static void Click()
    {
        // Outside the title, a click does something only while the game-over screen shows.
        if (SceneManager.GetActiveScene().name == "Title")
        {
            title.playSound();
            title.switch_scene();
        }
        else if (gameOver.gameOverScreen.activeSelf)
        {
            gameOver.playSound();
            gameOver.restartGame();
        }
    }

    /// <summary>
    /// Registering here lets each frame start, update and collide the object and lets Command print
    /// it, in creation order.
    /// </summary>
    static GameObject Make(string name, params Component[] components)
    {
        var obj = new GameObject(name, components);
        Engine.objects.Add(obj);
        return obj;
    }

    static GameObject Hidden(string name)
    {
        var obj = Make(name);
        obj.SetActive(false);
        return obj;
    }

    static Collider2D Box(float width, float height, float y, bool trigger = false) =>
        new Collider2D { size = new Vector2(width, height), offset = new Vector2(0, y), isTrigger = trigger };
}

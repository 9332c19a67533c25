/*
 * Drives the game through Program.Command as a player would, checking the printed state or
 * component fields after set numbers of frames. Play reaches the play scene from the title and
 * runs one frame with the Lord's gravity off, so positions change only through keys and moving
 * pipes.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    /// <summary>
    /// FindLast returns the newest object with that name, such as the latest spawned pipe.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.FindLast(o => o.name == name);

    // SampleScene from the title, a frame in, the Lord held still.
    static Transform Play()
    {
        Start();
        Command("click");
        Find("Lord").GetComponent<Rigidbody2D>().gravityScale = 0;
        Command("1");
        return Find("Lord").transform;
    }

    [Fact]
    public void TitleClickStarts()
    {
        Start();
        Assert.Contains("| ClickSound (0, 0) | HP 3 ", Command("click"));
    }

    [Fact]
    public void KeysSteer()
    {
        var body = Play().gameObject.GetComponent<Rigidbody2D>();
        body.velocity.x = 5;
        Command("space");
        Command("s");
        Assert.Equal(new Vector2(0, 30), body.velocity);
        body.velocity.y = 0;
        Command("w");
        Assert.Contains("| MoveAudio (0, 0) | Lord (20.1, 2.4) ", Command("d"));
        Assert.Contains("| Lord (0.1, 3) ", Command("a"));
        Assert.Contains("| Lord_shadow (0.1, 1.8) | Lord_shadow (20.1, 2.4)", Command("49"));
        Assert.DoesNotContain("Lord_shadow", Command("2"));
    }

    [Fact]
    public void PipesSpawnFasterAndMoveLeft()
    {
        Play();
        var spawner = Find("PipeSpawner").GetComponent<PipeSpawnerScript>();
        var pipe = Find("Pipe").transform;
        Assert.InRange(pipe.position.y, -20, 20);
        // At 25 a second and 0.02 s a frame, a pipe moves 0.5 a frame, so 202 frames take the pipe
        // spawned at x 100 to -1.
        Assert.Contains("| Pipe (-1, ", Command("202"));
        Assert.Equal(3.95f, spawner.SpawnRate);
        spawner.SpawnRate = 1.99f;
        Command("110");
        Assert.Equal(1.99f, spawner.SpawnRate);
        pipe.position.x = -109.9f;
        Assert.DoesNotContain("(-110.4", Command("1"));
    }

    [Fact]
    public void GapScores()
    {
        Play();
        Find("Pipe").transform.position = new Vector3(10, 0, 0);
        // Moving 0.5 a frame, the 10-wide gap trigger meets the Lord's 6-wide box once their
        // centres are under 8 apart.
        Assert.Contains("| Score 1 ", Command("20"));
    }

    [Fact]
    public void WallsAndEdgesCostHp()
    {
        var lord = Play();
        Find("PipeSpawner").SetActive(false);
        // With the pipe at y 20, its lower wall spans -40 to 10, so the Lord's box at y -3 to 3
        // runs into it.
        Find("Pipe").transform.position = new Vector3(10, 20, 0);
        Assert.Contains("| HP 2 ", Command("20"));
        lord.position.x = 90;
        Assert.Contains("| HP 2 ", Command("299"));
        Assert.Contains("| HP 1 ", Command("1"));
        lord.position.y = 70;
        Assert.Contains("| HP 0 ", Command("1"));
        Find("HP").GetComponent<HealthScript>().add_hp(-1);
        Assert.Contains("| HP 0 ", Command("0"));
    }

    [Fact]
    public void GameOverStopsTillClick()
    {
        Play().position.y = 70;
        Assert.Contains("| GameOverScreen (0, 0) | GameOver (0, 0) | LoseAudio (0, 0) | Lord", Command("2"));
        Assert.Contains("| Lord (0, 70) ", Command("d"));
        Assert.Contains("| HP 3 ", Command("click"));
    }
}

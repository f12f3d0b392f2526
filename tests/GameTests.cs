/*
 * Drives the game through the same entry points as the host (Scenes.Build, Engine.Frame and
 * Program.Command) and checks menu navigation, the start of a run, scoring and the saved best,
 * lives and game over, the spawner's sequence, and the triggers behind and ahead of the view.
 * Everything runs on the engine's static state and on static game values such as Mover.start and
 * Score.score. For that reason each test reopens its scene through Open and first sets the static
 * values it reads. Objects are moved by hand with Put, and a frame is then run so that the physics
 * step reports the new overlaps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Opens a scene as the program does and runs its first frame, so that its scripts have started.
    static void Open(string scene)
    {
        Engine.build = Scenes.Build;
        Engine.quit = false;
        // Mover.start is static and Engine.Load does not touch it, so a run begun in an earlier
        // test would otherwise carry over.
        Mover.start = false;
        Engine.Load(scene);
        // Start is sent only in a frame, so without this frame the scripts' setup would not be in
        // place when the test looks.
        Engine.Frame();
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    static string Shown(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Places go at the position of at, shifted by dx along x; since the position setter shifts
    /// children too, a parent carries its pieces along.
    /// </summary>
    static GameObject Put(GameObject go, GameObject at, float dx = 0)
    {
        go.transform.position = at.transform.position + new Vector3(dx, 0, 0);
        return go;
    }

    [Theory]
    [InlineData("click")]
    [InlineData("touch")]
    public void MenuButtonsChangeScenes(string input)
    {
        Open("start");
        // With no name, Point gives the screen corner (0, 0), where the test expects no button to
        // be hit, so the scene stays start.
        Program.Command(input);
        Assert.Equal("start", Application.loadedLevelName);
        Program.Command(input + " Play");
        // A level asked for is loaded at the end of the same frame that Command runs, so the new
        // name is already set when Command returns.
        Assert.Equal("Play1", Application.loadedLevelName);
        Open("start");
        Program.Command(input + " Score");
        Assert.Equal("gameover", Application.loadedLevelName);
        Program.Command(input + " Refresh");
        // loadedLevelName keeps the case passed to LoadLevel, which gives "play1" here and "Play1"
        // from the start menu; Scenes.Build accepts either.
        Assert.Equal("play1", Application.loadedLevelName);
        Open("gameover");
        Program.Command(input + " home");
        Assert.Equal("start", Application.loadedLevelName);
        Program.Command(input + " exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void FirstClickStartsTheRun()
    {
        Open("Play1");
        GameObject player = Find("Player");
        Vector3 from = player.transform.position;
        float ground = Find("Ground").transform.position.x;
        Program.Command("click");
        Program.Command("wait 10");
        Assert.True(Mover.start);
        // The click leaves gravity on; the next check needs the player higher than before and more
        // than 10 × 0.02 × 8.5 = 1.7 units further along x.
        Assert.Equal(1, player.GetComponent<Rigidbody2D>().gravityScale);
        // Mover alone carries it 8.5 units a second.
        Assert.True(player.transform.position.y > from.y && player.transform.position.x - from.x > 10 * 8.5f * Time.deltaTime);
        Assert.True(Find("Ground").transform.position.x > ground);
        // The camera is built after the player, so it matches the player's x of the same frame
        // exactly.
        Assert.Equal(player.transform.position.x, Find("Main Camera").transform.position.x);
    }

    [Fact]
    public void PassingPiecesScores()
    {
        // PlayerPrefs is static and may have been read from playerprefs.txt, so the best score is
        // reset first.
        PlayerPrefs.SetInt("highscore", 0);
        Score.score = 0;
        Open("Play1");
        foreach (string tag in new[] { "PipeObject", "BadPipe", "Top", "Bottom", "GoldPipe" })
        {
            // FindGameObjectWithTag gives only active objects, so the shown pieces are moved onto
            // the player rather than the prefab "pipe", which also has the PipeObject tag.
            Put(GameObject.FindGameObjectWithTag(tag), Find("Player"));
        }
        Engine.Frame();
        // Five pieces entered in one frame total 6; the best follows because it started at 0.
        Assert.Equal(6, Score.score);
        Assert.Equal("6", Shown("Score"));
        Assert.Equal(6, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void LowerScoreKeepsTheBest()
    {
        PlayerPrefs.SetInt("highscore", 9);
        Open("Play1");
        // Set after Open, so the next frame reads 2, which is below the stored 9.
        Score.score = 2;
        Engine.Frame();
        Assert.Equal(9, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void PipeHitsTakeLivesUntilGameOver()
    {
        Open("Play1");
        Program.Command("click");
        GameObject[] icons = { Find("FourthLife"), Find("ThirdLife"), Find("SecondLife") };
        // A bare tagged box with no script, so only the player's reaction to the Pipe tag is
        // tested.
        GameObject pipe = new GameObject("hit");
        pipe.tag = "Pipe";
        pipe.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        for (int hit = 1; hit < 10; hit++)
        {
            Put(pipe, Find("Player"));
            Engine.Frame();
            // Moving the box far from the player for one frame drops the pair from the touching
            // set, so the next Put counts as a new entry.
            Put(pipe, Find("Sky"), 100);
            Engine.Frame();
            // FourthLife goes at hit 1, ThirdLife at hit 3 and SecondLife at hit 6; for example,
            // hit 4 expects {false, false, true}.
            Assert.Equal(new[] { false, hit < 3, hit < 6 }, icons.Select(icon => icon.activeInHierarchy));
        }
        // The tenth hit ends the run.
        Put(pipe, Find("Player"));
        Engine.Frame();
        Assert.Equal("gameover", Application.loadedLevelName);
        Assert.False(Mover.start);
    }

    [Theory]
    [InlineData("Ground")]
    [InlineData("Sky")]
    public void GroundOrSkyEndsTheRunAtOnce(string name)
    {
        Open("Play1");
        Program.Command("click");
        // Unlike a pipe, a single touch of Ground or Sky ends the run.
        Put(Find(name), Find("Player"));
        Engine.Frame();
        Assert.Equal("gameover", Application.loadedLevelName);
        Assert.False(Mover.start);
    }

    [Fact]
    public void GameOverShowsTheRunAndTheBest()
    {
        Score.score = 5;
        PlayerPrefs.SetInt("highscore", 7);
        Open("gameover");
        Assert.Equal("5", Shown("GameOver"));
        // Showing the run's score also clears it, so the next run starts from 0.
        Assert.Equal(0, Score.score);
        Assert.Equal("7", Shown("HighScore"));
    }

    [Fact]
    public void SpawnerLaysOutRunsAndPowerUps()
    {
        Open("Play1");
        GameObject player = Find("Player");
        // Inactive, the player gets no calls and meets nothing while it is moved by hand, one unit
        // a frame for 250 frames.
        player.SetActive(false);
        List<GameObject> spawned = new List<GameObject>();
        List<float> xs = new List<float>();
        for (int i = 0; i < 250; i++)
        {
            player.transform.position = player.transform.position + new Vector3(1, 0, 0);
            Engine.Frame();
            // Copies keep their prefab's name, so new spawns are found by name and by not having
            // been seen before.
            foreach (GameObject go in Object.FindObjectsOfType<GameObject>().Where(go => new[] { "pipe", "boost", "Bad" }.Contains(go.name) && !spawned.Contains(go)))
            {
                spawned.Add(go);
                xs.Add(go.transform.position.x);
            }
        }
        // Each spawn sits 11 units past the one before it, to three decimals.
        Assert.All(xs.Skip(1).Zip(xs, (next, last) => next - last), step => Assert.Equal(11, step, 3));
        List<(string name, int count)> runs = new List<(string, int)>();
        // Equal names in a row are folded into runs; for example, pipe, pipe, pipe, Bad gives
        // (pipe, 3), (Bad, 1).
        foreach (GameObject go in spawned)
        {
            if (runs.Count > 0 && runs[^1].name == go.name)
            {
                runs[^1] = (go.name, runs[^1].count + 1);
            }
            else
            {
                runs.Add((go.name, 1));
            }
        }
        Assert.Equal(("pipe", 3), runs[0]);
        // Either order is accepted: 3 pipes, a boost, 10 or 11 pipes, then 5 or 6 Bad; or 3 pipes,
        // 5 or 6 Bad, 5 pipes, then a boost.
        if (runs[1].name == "boost")
        {
            Assert.Equal(1, runs[1].count);
            Assert.Equal("pipe", runs[2].name);
            Assert.InRange(runs[2].count, 10, 11);
            Assert.Equal("Bad", runs[3].name);
            Assert.InRange(runs[3].count, 5, 6);
        }
        else
        {
            Assert.Equal("Bad", runs[1].name);
            Assert.InRange(runs[1].count, 5, 6);
            Assert.Equal(("pipe", 5), runs[2]);
            Assert.Equal(("boost", 1), runs[3]);
        }
    }

    [Fact]
    public void StartLaysOutHiddenPieces()
    {
        Open("Play1");
        (string tag, float min, float max)[] ranges = { ("PipeObject", -3.5f, 3.9f), ("Bottom", -15.9f, -11.6f), ("Top", -4.8f, -2.9f), ("BadPipe", -3.5f, 3.9f), ("BoostPipe", -3.5f, 3.9f), ("GoldPipe", -3.5f, 3.9f), ("Boost", -3.5f, 3.9f) };
        foreach ((string tag, float min, float max) in ranges)
        {
            Assert.InRange(GameObject.FindGameObjectWithTag(tag).transform.position.y, min, max);
        }
        foreach (string tag in new[] { "PipeObject", "Bottom", "Top", "BadPipe", "GoldPipe" })
        {
            // Only these tags must start hidden; BoostPipe and Boost are not checked.
            Assert.False(GameObject.FindGameObjectWithTag(tag).GetComponent<Renderer>().enabled);
        }
    }

    [Fact]
    public void TriggersRecycleDestroyAndShow()
    {
        Open("Play1");
        GameObject looper = Find("Looper");
        GameObject[] ground = GameObject.FindGameObjectsWithTag("Ground");
        // ground[0] is the first of the five upper-row tiles and ground[5] the first of the three
        // lower-row ones, because the search keeps the order in which Play created them.
        GameObject upper = Put(ground[0], looper);
        GameObject lower = Put(ground[5], Find("GroundM"));
        GameObject column = Put(GameObject.FindGameObjectWithTag("Top"), looper);
        column.GetComponent<Renderer>().enabled = true;
        Put(Find("Rest"), looper);
        // Ground placed on the destroyer, which the test expects to survive while Rest and
        // BoostPipe are removed.
        GameObject kept = Put(ground[1], Find("Destroyer"), -0.5f);
        Put(Find("BoostPipe"), Find("Destroyer"));
        GameObject shown = Put(Find("BadPipe"), Find("Activator"));
        Engine.Frame();
        // From the trigger's x of -7, the upper tile moves five tiles of 3.1 (15.5) and the lower
        // tile three tiles of 3.5226 (10.5678).
        Assert.Equal(-7 + 15.5f, upper.transform.position.x, 3);
        Assert.Equal(-7 + 10.5678f, lower.transform.position.x, 3);
        // The column goes 1771 units ahead, gets a new height in range and is hidden again.
        Assert.Equal(-7 + 1771, column.transform.position.x, 3);
        Assert.InRange(column.transform.position.y, -1.4f, 1.9f);
        Assert.False(column.GetComponent<Renderer>().enabled);
        Assert.Null(Find("Rest"));
        Assert.Null(Find("BoostPipe"));
        Assert.True(kept.activeInHierarchy);
        Assert.True(shown.GetComponent<Renderer>().enabled);
    }
}

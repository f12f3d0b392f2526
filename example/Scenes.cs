// The host's part: the scenes "start", "Play1" and "gameover", built in code when the engine loads one.
// There is no art: an object is a box with a name, tag, position, size and its components.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // Scene names match ignoring case.
    public static void Build(string name)
    {
        switch (name.ToLower())
        {
            case "start":
                Menu("Play", "Score", "exit");
                break;
            case "gameover":
                Menu("Refresh", "home", "exit");
                Box("GameOver", "Untagged", 0, 3.5f, 0, 0).AddComponent<Text>().gameObject.AddComponent<GameOver>();
                Box("HighScore", "Untagged", 0, 2.5f, 0, 0).AddComponent<Text>().gameObject.AddComponent<HighScore>();
                break;
            case "play1":
                Play();
                break;
            default:
                throw new ArgumentException("no scene " + name);
        }
    }

    static GameObject Box(string name, string tag, float x, float y, float width, float height)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, 0);
        if (width > 0)
        {
            go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        }
        return go;
    }

    // A box that is seen.
    static GameObject Shown(string name, string tag, float x, float y, float width, float height)
    {
        GameObject go = Box(name, tag, x, y, width, height);
        go.AddComponent<Renderer>();
        return go;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static GameObject Camera()
    {
        GameObject camera = Box("Main Camera", "MainCamera", 0, 0, 0, 0);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    static void Menu(params string[] buttons)
    {
        Camera();
        GameObject menu = Box("Menu", "Untagged", 0, 0, 0, 0);
        menu.AddComponent<AudioSource>().clip = Clip("click");
        menu.AddComponent<StartScreen>();
        for (int i = 0; i < buttons.Length; i++)
        {
            Shown(buttons[i], "Untagged", 0, 1 - 2 * i, 3, 1);
        }
    }

    // A box that keeps its x distance to the player, as the camera does.
    static GameObject Follower(string name, string tag, float x, float y, float width, float height)
    {
        GameObject go = Box(name, tag, x, y, width, height);
        go.AddComponent<CameraTracksPlayer>();
        return go;
    }

    static void Play()
    {
        GameObject player = Shown("Player", "Player", 0, 0, 0.5f, 0.5f);
        player.AddComponent<Rigidbody2D>();
        PlayerScript script = player.AddComponent<PlayerScript>();
        script.hit = Clip("hit");
        script.fly = Clip("fly");
        script.point = Clip("point");
        script.healthPoint = Clip("healthPoint");
        player.AddComponent<Mover>();
        // After the player, so that the camera follows its move of the same frame.
        Camera().AddComponent<CameraTracksPlayer>();

        Box("Score", "Untagged", 0, 4, 0, 0).AddComponent<Text>().gameObject.AddComponent<Score>();
        Shown("FourthLife", "FourthLife", 2.5f, 4.5f, 0, 0);
        Shown("ThirdLife", "ThirdLife", 2, 4.5f, 0, 0);
        Shown("SecondLife", "SecondLife", 1.5f, 4.5f, 0, 0);

        // Two rows of ground under the flight, one as long as BGLooper's move, one as GroundM's; the sky above.
        for (int i = 0; i < 5; i++)
        {
            Shown("Ground", "Ground", -1.55f + 3.1f * i, -5.5f, 3.1f, 1).AddComponent<GroundMover>().speed = 1;
        }
        for (int i = 0; i < 3; i++)
        {
            Shown("Ground", "Ground", -1.7613f + 3.5226f * i, -6.5f, 3.5226f, 1).AddComponent<GroundMover>().speed = 1;
        }
        Follower("Sky", "sky", 0, 5.5f, 12, 1);

        PipeInstantiation spawner = Box("Spawner", "Untagged", 0, 0, 0, 0).AddComponent<PipeInstantiation>();
        spawner.pipe = Box("pipe", "PipeObject", 0, 0, 1, 2.5f);
        Shown("pipe top", "Pipe", 0, 3.25f, 1, 4).transform.parent = spawner.pipe.transform;
        Shown("pipe bottom", "Pipe", 0, -3.25f, 1, 4).transform.parent = spawner.pipe.transform;
        spawner.boost = Engine.Prefab(Shown("boost", "BoostPipe", 0, 0, 1, 1));
        spawner.Bad = Engine.Prefab(Shown("Bad", "BadPipe", 0, 0, 1, 2.5f));
        spawner.Gold = Engine.Prefab(Shown("Gold", "GoldPipe", 0, 0, 1, 2.5f));
        Engine.Prefab(spawner.pipe);

        string[] pieces = { "PipeObject", "Top", "Bottom", "BadPipe", "BoostPipe", "GoldPipe", "Rest", "Boost" };
        for (int i = 0; i < pieces.Length; i++)
        {
            Shown(pieces[i], pieces[i], 8 + 3 * i, 0, 1, 2);
        }

        // Behind the view: BGLooper meets the columns and the upper ground row, GroundM the lower row,
        // and the destroyer what is left between ground and sky. Ahead of it, the Activator.
        Follower("Looper", "Untagged", -7, -0.7f, 1, 10.4f).AddComponent<BGLooper>();
        Follower("GroundM", "Untagged", -7, -6.5f, 1, 0.8f).AddComponent<GroundM>();
        Follower("Destroyer", "Untagged", -9, 0, 1, 9).AddComponent<GameObjectDestoryer>();
        Follower("Activator", "Untagged", 4, 0, 1, 9).AddComponent<Activator>();

        // Its Start runs after BGLooper's, so its heights are the ones that stay.
        Box("Background", "Untagged", 0, 0, 0, 0).AddComponent<BGMove>();
    }
}

// The host's start: opens the "start" scene on the engine stand-in and runs frames on typed input,
// one command a line, printing what the screen would show.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        Engine.build = Scenes.Build;
        Engine.Load("start");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    // Runs one command and gives the scene's name with each Text's name and text.
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.FirstOrDefault();
        if (verb == "click")
        {
            Input.Press(Point(words));
            Engine.Frame();
        }
        else if (verb == "touch")
        {
            Input.BeginTouch(Point(words));
            Engine.Frame();
        }
        else if (verb == "wait" && words.Length == 2 && int.TryParse(words[1], out int frames))
        {
            for (int i = 0; i < frames && !Engine.quit; i++)
            {
                Engine.Frame();
            }
        }
        else if (verb == "show")
        {
            foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
            {
                Renderer renderer = go.GetComponent<Renderer>();
                Console.WriteLine(go.name + " " + go.tag + " " + go.transform.position.x + " " + go.transform.position.y + (renderer == null ? "" : renderer.enabled ? " on" : " off"));
            }
        }
        else
        {
            return "commands: click [NAME], touch [NAME], wait N, show";
        }
        return Application.loadedLevelName + string.Concat(Object.FindObjectsOfType<Text>().Select(t => " | " + t.name + " " + t.text));
    }

    // The screen point of the object named in the command, or a corner where nothing is.
    static Vector3 Point(string[] words)
    {
        GameObject go = words.Length > 1 ? GameObject.Find(words[1]) : null;
        return go == null ? new Vector3(0, 0, 0) : Camera.main.WorldToScreenPoint(go.transform.position);
    }
}

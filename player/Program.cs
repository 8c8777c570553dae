// The start: a console player in place of Unity's. It starts the ad-mediation stand-in, loads
// MainMenu, then plays the commands typed on standard input, one a line, until input ends or the
// game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using var adServer = new AdServer(Path.Combine(AppContext.BaseDirectory, "ad_settings.txt"));
var quit = false;
Application.quitting += () => quit = true;
Player.Start(adServer.url);
for (string line; !quit && (line = Console.ReadLine()) != null;)
{
    Player.Command(line);
}

public static class Player
{
    /// <summary>Starts afresh at MainMenu, its ad settings fetched from adServer.</summary>
    public static void Start(string adServer)
    {
        Host.Reset();
        Scenes.Register(adServer);
        Load("MainMenu");
    }

    /// <summary>Loads the scene at the end of a frame, then gives it a frame so that its scripts start.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Frame();
        Host.Frame();
    }

    /// <summary>Plays one command, then one frame; wait plays its seconds of frames instead.</summary>
    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        Console.WriteLine("> " + line.Trim());
        KeyCode? key = null;
        Vector3? pointer = null;
        switch (words[0])
        {
            case "click" when words.Length == 2:
                Click(words[1]);
                break;
            case "touch" when words.Length == 3:
                Contact(words[1], words[2], Host.Touch);
                break;
            case "untouch" when words.Length == 3:
                Contact(words[1], words[2], Host.Untouch);
                break;
            case "anim" when words.Length == 3:
                Reach(words[1], words[2]);
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode code):
                key = code;
                break;
            case "drag" when words.Length == 3:
                pointer = new Vector3(Number(words[1]), Number(words[2]), 0);
                break;
            case "wait" when words.Length == 2:
                Host.Run(Number(words[1]));
                return;
            case "look" when words.Length == 2:
                Look(words[1]);
                break;
            default:
                Console.WriteLine("unknown command: " + line.Trim());
                return;
        }
        var scene = SceneManager.GetActiveScene().name;
        Host.Frame(key, pointer);
        if (SceneManager.GetActiveScene().name != scene)
        {
            // A scene that loaded gets its first frame too, so that its scripts have started.
            Host.Frame();
        }
    }

    public static GameObject Find(string name) => Host.objects.FirstOrDefault(go => go.name == name);

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>A button press: the public method of the scene's component of that type.</summary>
    static void Click(string target)
    {
        var parts = target.Split('.');
        var script = Host.objects.SelectMany(go => go.GetComponents<MonoBehaviour>()).FirstOrDefault(b => b.GetType().Name == parts[0]);
        var method = parts.Length == 2 ? script?.GetType().GetMethod(parts[1], Type.EmptyTypes) : null;
        if (method == null)
        {
            Console.WriteLine("nothing in the scene answers " + target);
            return;
        }
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    /// <summary>Contact between A and each object named B, or starting so where B ends in *.</summary>
    static void Contact(string a, string b, Action<GameObject, GameObject> contact)
    {
        var first = Find(a);
        var others = Host.objects.Where(go => b.EndsWith("*") ? go.name.StartsWith(b.TrimEnd('*')) : go.name == b).ToList();
        if (first == null || others.Count == 0)
        {
            Console.WriteLine("nothing in the scene is named " + (first == null ? a : b));
            return;
        }
        foreach (var other in others)
        {
            contact(first, other);
        }
    }

    /// <summary>The animator of the object reaches the state, if it is running.</summary>
    static void Reach(string name, string state)
    {
        var animator = Find(name)?.GetComponent<Animator>();
        if (animator == null)
        {
            Console.WriteLine("nothing in the scene with an animator is named " + name);
        }
        else if (!animator.enabled || !animator.gameObject.activeInHierarchy)
        {
            Console.WriteLine(name + "'s animator is not running");
        }
        else
        {
            animator.Play(state);
        }
    }

    static void Look(string name)
    {
        var go = Find(name);
        if (go == null)
        {
            Console.WriteLine("nothing in the scene is named " + name);
            return;
        }
        var seen = new List<string> { go.activeInHierarchy ? "active" : "inactive" };
        if (go.GetComponent<Image>()?.sprite is Sprite sprite)
        {
            seen.Add("sprite " + sprite.name);
        }
        if (go.GetComponent<Animator>() is Animator animator)
        {
            seen.Add($"animator {(animator.enabled ? "on" : "off")} at '{animator.state}'");
        }
        seen.Add("position " + go.transform.position);
        Console.WriteLine(name + ": " + string.Join(", ", seen));
    }
}

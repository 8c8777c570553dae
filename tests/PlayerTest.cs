using System;
using System.IO;
using UnityEngine;

/// <summary>Each test starts the player afresh at MainMenu, with what it prints captured; the ad
/// settings come from an ad-mediation stand-in that answers with AdSettings.</summary>
public abstract class PlayerTest
{
    protected static readonly string AdSettings = Path.GetTempFileName();
    protected static readonly AdServer Server = new AdServer(AdSettings);
    readonly StringWriter output = new StringWriter();

    protected PlayerTest()
    {
        Console.SetOut(output);
        Start("1,1,1,1");
    }

    protected static void Start(string adSettings)
    {
        File.WriteAllText(AdSettings, adSettings);
        Player.Start(Server.url);
    }

    protected string Output => output.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Player.Command(command);
        }
    }

    protected int Count(string printed) => Output.Split(printed).Length - 1;

    protected static bool Active(string name) => Player.Find(name).activeInHierarchy;

    protected static T Get<T>(string name) where T : Component => Player.Find(name).GetComponent<T>();
}

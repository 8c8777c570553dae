using System;
using System.IO;
using UnityEngine;

/// <summary>Each test starts the player afresh at MainMenu, with what it prints captured.</summary>
public abstract class PlayerTest
{
    readonly StringWriter output = new StringWriter();

    protected PlayerTest()
    {
        Console.SetOut(output);
        Player.Start();
    }

    protected string Output => output.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Player.Command(command);
        }
    }

    protected static bool Active(string name) => Player.Find(name).activeInHierarchy;

    protected static T Get<T>(string name) where T : Component => Player.Find(name).GetComponent<T>();
}

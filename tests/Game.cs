using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Helpers: the scenes as the host joins them, driven by its commands.
public class Game
{
    protected StringWriter printed = new StringWriter();

    public Game()
    {
        Engine.output = printed;
        Host.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
            Host.Command(command);
    }

    protected static T Get<T>(string name)
    {
        return Host.Named(name).GetComponent<T>();
    }
}

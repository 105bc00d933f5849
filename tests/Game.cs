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

    // The game with its obstacle spawner off, so that a test places its own.
    protected static damage Quiet()
    {
        Run("Play", "0.1");
        Host.Named("bulletctr").SetActive(false);
        return Get<damage>("player");
    }

    protected static GameObject Spawn(string prefab, float x, float y)
    {
        return Object.Instantiate(Host.Named(prefab), new Vector3(x, y), Quaternion.identity);
    }

    protected static void Boss()
    {
        Run("Play", "0.1");
        Get<bulletcloner>("bulletctr").count = 31;
        Run("0.1");
    }
}

using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' only set-up: the start's scenes, begun afresh with nothing saved, driven by the
/// start's own commands. An engine-logged exception or a refused command fails the test.
/// </summary>
public abstract class Scenes : IDisposable
{
    protected readonly Game game;
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Scenes()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        game = new Game();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.DoesNotContain("exception in", log.ToString());
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            foreach (string line in game.Run(command)) Assert.False(line.StartsWith("error:"), command + ": " + line);
        }
    }

    /// <summary>
    /// Goes from the menu to the airport's world, as the play button does.
    /// </summary>
    protected void ToWorld()
    {
        Run("call level_load airport", "call SkyboxSelector LoadFirstWorld");
        Assert.Equal(1, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    protected T Of<T>(string name) where T : Component
    {
        return game.Find(name).GetComponent<T>();
    }

    protected string TextOf(string name)
    {
        return Of<Text>(name).text;
    }

    protected RCC_CarControllerV3 Car()
    {
        return game.Car().GetComponent<RCC_CarControllerV3>();
    }

    protected string Output()
    {
        return log.ToString();
    }
}

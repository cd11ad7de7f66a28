using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on saved state of the test's own, and drives it with the
/// example's commands. The engine stand-in's state is static, so tests run one at a time.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly string prefsPath = Path.GetTempFileName();

    private readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefsPath);
        Console.SetOut(output);
        PlayerLoop.Reset();
        // With this seed the main menu draws RateMe first.
        UnityEngine.Random.InitState(1);
    }

    protected string Output => output.ToString();

    protected void Start(params string[] savedState)
    {
        File.WriteAllLines(prefsPath, savedState);
        Game.Start();
    }

    protected static void Run(params string[] commands)
    {
        Array.ForEach(commands, Game.Execute);
    }

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    public void Dispose()
    {
        AdNetwork.IsRewardedVideoReady = false;
        AppStoreBilling.SetPaidForTest(false);
        File.Delete(prefsPath);
    }
}

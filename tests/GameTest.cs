using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from fresh statics, empty PlayerPrefs and a seeded Random, builds the example's scene,
// and plays it as the example does: its buttons, its frames, and what it prints.
public abstract class GameTest : IDisposable
{
    protected Scene scene;
    private StringWriter output = new StringWriter();
    /// <summary>
    /// Kept so Dispose can put back the console this test replaced.
    /// </summary>
    private TextWriter console = Console.Out;

    // The game keeps its state in statics: each test starts from their first values.
    private static Dictionary<FieldInfo, object> firstStatics = Statics();

    /// <summary>
    /// Run once, before the first test's constructor resets anything; statics of other types are
    /// not covered and carry over between tests.
    /// </summary>
    private static Dictionary<FieldInfo, object> Statics()
    {
        Dictionary<FieldInfo, object> statics = new Dictionary<FieldInfo, object>();
        foreach (Type type in new[] {typeof(GameControllerScript), typeof(ReelControllerScript), typeof(SoundEffectsHelper)})
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                statics[field] = field.GetValue(null);
            }
        }
        return statics;
    }

    protected GameTest()
    {
        foreach (KeyValuePair<FieldInfo, object> first in firstStatics)
        {
            first.Key.SetValue(null, first.Value);
        }
        // Cleared so AppOpens, HighScore and GamesPlayed start unset for every test.
        PlayerPrefs.DeleteAll();
        // Seed 1 gives every test the same spins; tests wanting another landing call InitState
        // again after Launch.
        UnityEngine.Random.InitState(1);
        // Everything the stubs print lands here, so Output() holds this test's prints only.
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected void Launch()
    {
        scene = Scene.Build();
        scene.Launch();
    }

    // Launches, then sets the game where the player would have reached: the state and the trails.
    protected void LaunchAt(string gameState, int trail1 = 0, int trail2 = 0, int trail3 = 0)
    {
        // Written straight into the statics; nothing runs on them until the next Wait.
        Launch();
        GameControllerScript.gameState = gameState;
        GameControllerScript.trail1 = trail1;
        GameControllerScript.trail2 = trail2;
        GameControllerScript.trail3 = trail3;
    }

    // A trail's value counted in: as after a spin, the game starts the trails that are past 5.
    protected void LaunchOnTrails(int trail1, int trail2, int trail3)
    {
        LaunchAt("AddingToTrail", trail1, trail2, trail3);
        Wait(1f / 60);
    }

    protected void Press(params string[] commands)
    {
        foreach (string command in commands)
        {
            // A false return fails the test with the command as its message.
            Assert.True(scene.Press(command), command);
        }
    }

    protected void Wait(float seconds)
    {
        scene.Wait(seconds);
    }

    // Runs frame by frame until the LCD reads the text: the moment a player would press a button.
    protected void WaitForLcd(string text, float seconds = 15)
    {
        // The default 15 s is at most 900 frames at 60 a second; if the text never shows, the
        // assert reports what the LCD read.
        for (int frame = 0; frame < seconds * 60 && scene.Lcd() != text; frame++)
        {
            Wait(1f / 60);
        }
        Assert.Equal(text, scene.Lcd());
    }

    // The fruits on a row of the screen: 0 above the win line, 1 on it, 2 below.
    protected string[] Row(int row)
    {
        string[] words = scene.Screen().Split('\n')[2 + row].Replace(">>>", string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return new[] {words[0], words[2], words[4]};
    }

    protected string Output()
    {
        return output.ToString();
    }
}

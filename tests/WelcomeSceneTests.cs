/*
 * Each test feeds lines to the program's entry point as console input and checks the end of what
 * it prints. Play swaps in a reader of those lines, so the frame loop runs one frame per line and
 * stops when the input runs out. Output collects in the writer field, so output from any earlier
 * Play in the same test is still there. Engine state is static, so objects from earlier runs stay
 * in the stub's object list.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine's state is static: one class runs these tests in turn.
public class WelcomeSceneTests
{
    StringWriter output = new();

    string Play(string lines)
    {
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        // An earlier exit or Escape line sets this flag, and the loop would then stop before
        // reading any line.
        Application.hasQuit = false;
        typeof(Welcome).Assembly.EntryPoint.Invoke(null, new object[] { null });
        return output.ToString();
    }

    [Theory]
    [InlineData(true, "OnClickAchievement", "App Launch\nSigned in to Play Games\nAchievements list shown\n")]
    [InlineData(false, "OnClickAchievement", "App Launch\n")]
    [InlineData(true, "OnClickNewGame", "New Game\nPlays newGame\n")]
    [InlineData(true, "PlayWelcomeSound", "rumble after 0.14 s\n")]
    [InlineData(true, "OnClickInstructions", "How to Play\npage 1: Refresh\npage 2: Refresh\nPlays click\n")]
    [InlineData(true, "OnClickExitGame", "click\nGame quits\n")]
    [InlineData(true, "Escape", "Play Games\nGame quits\n")]
    [InlineData(true, "PlayGrow", "button: Grow\n")]
    public void LinePrintsWhatThePlayerSeesOrHears(bool online, string line, string printed)
    {
        Application.internetReachability = online
            ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        // The ending is checked because scene loading and Start output come first.
        Assert.EndsWith(printed, Play(line));
    }

    [Fact]
    public void StartNewGameUnloadsTheSceneAndRemembersTheLevel()
    {
        Play("StartNewGame"); // from the game scene, where nothing else writes it
        var rememberer = GameObject.FindGameObjectWithTag("LevelRememberer").GetComponent<LevelRemembererBehaviour>();
        // Setting -1 means the check for 0 can only pass if the second run writes the field.
        rememberer.lastLevelPlayed = -1;
        // Loading a scene destroys unkept objects in creation order; the page 2 animator is the
        // last one made.
        Assert.EndsWith("page 2 destroyed\nScene game loaded\n", Play("StartNewGame"));
        Assert.Equal(0, rememberer.lastLevelPlayed);
    }

    [Fact]
    public void PoofIsDestroyedTwoSecondsAfterItIsMade()
    {
        Assert.EndsWith("poof made under button\n", Play("PlayPoof"));
        // The stub runs the 2 s delayed destroy on another thread, so the test waits past it and
        // then reads the writer directly.
        Thread.Sleep(2500);
        Assert.EndsWith("poof destroyed\n", output.ToString());
    }
}

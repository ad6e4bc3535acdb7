/*
 * Plays the washing machine (scene 4) and the dryer (scene 5) up to the end of their timers. Fixed
 * commands are grouped in arrays, and the game is checked between groups. Neither script loads
 * scene 1 first.
 */
using System.Collections.Generic;
using Xunit;

public class MachineTests
{
    static IEnumerable<string> Wash()
    {
        foreach (string line in new[] { "load 4", "tag L1 largeClothes", "tag L2 largeClothes", "wait 2.1", "tap open_door", "wait 1",
            "drag L1 -2.3 -0.8", "drag L2 -2.3 -0.8" })
        {
            yield return line;
        }
        Assert.Contains("parent machine1", Play.Shown("L2"));
        // Each powder is dragged to its own spot with a wait after it; only after both is
        // openDoor1 expected to be live.
        foreach (string line in new[] { "drag powder1 -3.3 0.6", "wait 7", "drag powder2 -1.5 0.6", "wait 6" })
        {
            yield return line;
        }
        Assert.Contains("Button: enabled", Play.Shown("openDoor1"));
        foreach (string line in new[] { "tap close_door", "tap plug_wire", "tap rotate_handle", "tap Rotate_lever", "wait 8" })
        {
            yield return line;
        }
        Assert.Contains("Button: enabled", Play.Shown("btn1"));
        yield return "tap on_machine";
        yield return "wait 4.5";
        // The timer reads 00 : 15 at 4.5 s after on_machine and 00 : 00 at 15 s later, when door1
        // turns live and the end sound plays.
        Assert.Contains("\"00 : 15\"", Play.Shown("tm"));
        yield return "wait 15";
        Assert.Contains("\"00 : 00\"", Play.Shown("tm"));
        Assert.Contains("Button: enabled", Play.Shown("door1"));
        Assert.Contains("AudioSource: enabled, playing", Play.Shown("timerEnd"));
    }

    [Fact]
    public void WashingRunsTheFirstMachineFromItsDoorToTheEndOfItsTimer()
    {
        Play.Run(Wash());
    }

    static IEnumerable<string> Dry()
    {
        foreach (string line in new[] { "load 5", "tag L1 largeClothes", "tag L2 largeClothes", "wait 2.1", "tap open_door", "wait 1",
            "drag L1 -2.3 -0.8", "drag L2 -2.3 -0.8" })
        {
            yield return line;
        }
        Assert.Contains("parent machine1", Play.Shown("L1"));
        Assert.Contains("Button: enabled", Play.Shown("openDoor1"));
        // The dryer takes no powder, handle or lever. Once the door is closed and the wire plugged
        // it starts at once, and its timer reads 00 : 05.
        foreach (string line in new[] { "tap close_door", "tap plug_wire", "tap on_machine", "wait 4.5" })
        {
            yield return line;
        }
        Assert.Contains("\"00 : 05\"", Play.Shown("tm"));
        yield return "wait 5";
        Assert.Contains("\"00 : 00\"", Play.Shown("tm"));
        Assert.Contains("Button: enabled", Play.Shown("door1"));
    }

    [Fact]
    public void DryingRunsTheFirstMachineFromItsDoorToTheEndOfItsTimer()
    {
        Play.Run(Dry());
    }
}

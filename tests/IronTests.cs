/*
 * Plays the ironing scene (9). The press is dragged onto the band once per garment, and each press
 * is expected to move the current garment from x 8.85 to x 18.63 and raise count by one. The
 * second fact drops the press outside the band and expects nothing to happen.
 */
using System.Collections.Generic;
using Xunit;

public class IronTests
{
    static IEnumerable<string> Iron()
    {
        yield return "load 1";
        yield return "wait 0.02";
        // The garment array's name comes from the layout, set1 to set4.
        string set = "set" + GameManager.Instance.xt;
        yield return "load 9";
        yield return "add press Drag";
        // The press rests right of the band in which it presses.
        yield return "put press 3 0";
        yield return "wait 2";
        for (int i = 0; i < 8; i++)
        {
            Assert.Contains("position (8.85, 0.77, 0)", Play.Shown(set + "[" + i + "]"));
            yield return "drag press 0.9 1.04";
            yield return "wait 8";
            Assert.Equal(i + 1, GameManager.Instance.count);
            Assert.Contains("position (18.63, 1.08, 0)", Play.Shown(set + "[" + i + "]"));
        }
        Assert.Contains("position (0, -10, 0)", Play.Shown("next"));
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void IroningPressesTheEightGarmentsOneAfterAnother()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 10 Packing\n", Play.Run(Iron()));
    }

    [Fact]
    public void ThePressOutsideItsBandPressesNothing()
    {
        string output = Play.Run("load 9", "add press Drag", "put press 3 0", "wait 2", "drag press 3 1", "wait 8");

        Assert.DoesNotContain("In pressCloth1", output);
        Assert.Equal(0, GameManager.Instance.count);
    }
}

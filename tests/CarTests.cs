/*
 * Plays the car scenes that carry the baskets out (scene 2) and back (scene 11), checking the game
 * between commands. ToTheLaundry takes its basket names from the layout: xt 3 gives basket5 and
 * basket6. Dropping a basket on the car raises count by one. After both drops, go_car drives the
 * car off, and each script expects the loading scene and then the next one.
 */
using System.Collections.Generic;
using Xunit;

public class CarTests
{
    static IEnumerable<string> ToTheLaundry()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        string first = "basket" + (2 * xt - 1), second = "basket" + 2 * xt;
        yield return "load 2";
        foreach (string basket in new[] { first, second })
        {
            yield return "tag " + basket + " baskets";
            yield return "add " + basket + " Drag";
        }
        // The checks after this wait expect the car and the first basket at their resting
        // positions.
        yield return "wait 6";
        Assert.Contains("position (0.66, -1.06, 0)", Play.Shown("car"));
        Assert.Contains("position (-4.02, -2.12, 0)", Play.Shown(first));
        // Short of the car the basket goes back and counts nothing.
        yield return "drag " + first + " -4 2";
        Assert.Contains("position (-4.02, -2.12, 0)", Play.Shown(first));
        Assert.Equal(0, GameManager.Instance.count);
        yield return "drag " + first + " -0.4 -0.4";
        Assert.Contains("parent car", Play.Shown(first));
        Assert.Equal(1, GameManager.Instance.count);
        // After 4 s the second basket is expected at the spot the first one started from.
        yield return "wait 4";
        Assert.Contains("position (-4.02, -2.12, 0)", Play.Shown(second));
        yield return "drag " + second + " -0.4 -0.4";
        Assert.Equal(2, GameManager.Instance.count);
        yield return "wait 2";
        Assert.Contains("position (0, 44, 0)", Play.Shown("go"));
        yield return "tap go_car";
        yield return "wait 5";
        // After go_car, the background is expected at x -5.24 and the car at x 9.12.
        Assert.Contains("position (-5.24, 0, 0)", Play.Shown("bg"));
        Assert.Contains("position (9.12, -1.06, 0)", Play.Shown("car"));
        Assert.Contains("position (0, 44, 0)", Play.Shown("next"));
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void TheCarTakesBothBasketsToTheLaundry()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 3 divideCloths\n", Play.Run(ToTheLaundry()));
    }

    static IEnumerable<string> BackToTheHotel()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        yield return "load 11";
        yield return "wait 6";
        Play.ShowsLabels(xt);
        Assert.Contains("position (3.7, -2.22, 0)", Play.Shown("bas1"));
        foreach (string basket in new[] { "bas1", "bas2" })
        {
            yield return "tag " + basket + " baskets";
            yield return "add " + basket + " Drag";
        }
        // Here the baskets have the fixed names bas1 and bas2, and both are dropped at 0.8 -0.3
        // rather than at the scene 2 drop point.
        yield return "drag bas1 0.8 -0.3";
        Assert.Equal(1, GameManager.Instance.count);
        yield return "wait 4";
        yield return "drag bas2 0.8 -0.3";
        Assert.Equal(2, GameManager.Instance.count);
        Assert.Contains("parent car", Play.Shown("bas2"));
        yield return "wait 2";
        yield return "tap go_car";
        yield return "wait 5";
        Assert.Contains("position (-12.97, -1.06, 0)", Play.Shown("car"));
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void TheCarBringsBothBasketsBackToTheHotel()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 12 dropClothes\n", Play.Run(BackToTheHotel()));
    }
}

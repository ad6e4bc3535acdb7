/*
 * Plays the door scenes: scene 1, where garments are collected from two doors into two baskets,
 * and scene 12, where the filled boxes are taken back. The layout xt picks the garment prefix, the
 * first door and the drop point, and the second door is always two above the first. Between
 * commands the scripts check parents, counters and which close_door button is live. The last
 * script expects the game to return to the title scene with no loading scene.
 */
using System.Collections.Generic;
using Xunit;

public class DoorTests
{
    /// <summary>
    /// Both arrays are indexed by xt - 1: layout 2 uses garments ch1 to ch8 and doors 2 and 4.
    /// </summary>
    static readonly string[] Garments = { "c", "ch", "cl", "cloth" };
    static readonly int[] FirstDoors = { 1, 2, 5, 6 };

    static IEnumerable<string> CollectClothes()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        string garment = Garments[xt - 1];
        int doorA = FirstDoors[xt - 1], doorB = doorA + 2;
        // Odd layouts drop at x 0.2 and even ones at x 3.6.
        string drop = xt % 2 == 1 ? " 0.2 -1.9" : " 3.6 -1.9";
        for (int i = 1; i <= 8; i++)
        {
            yield return "tag " + garment + i + " clothes";
            yield return "add " + garment + i + " Drag";
        }
        yield return "wait 5";
        yield return "tap open_door " + doorA;
        for (int i = 1; i <= 4; i++)
        {
            yield return "wait 3";
            yield return "drag " + garment + i + drop;
            // Each drop raises ctr by one from 1, so garment i leaves it at i + 1.
            Assert.Equal(i + 1, GameManager.Instance.ctr);
            Assert.Contains("parent basket", Play.Shown(garment + i));
            Assert.True(UnityEngine.Cursor.visible);
        }
        // The trailing newline tells basket apart from basket2, which the plain check above would
        // also match.
        Assert.Contains("parent basket\n", Play.Shown(garment + "1"));
        yield return "wait 5";
        Assert.Contains("Image: enabled\n  Button: enabled", Play.Shown("close_door" + doorB));
        // count is expected to equal the number of the door that opens next.
        Assert.Equal(doorB, GameManager.Instance.count);
        yield return "tap open_door " + doorB;
        for (int i = 5; i <= 8; i++)
        {
            yield return "wait 3";
            yield return "drag " + garment + i + drop;
        }
        Assert.Equal(9, GameManager.Instance.ctr);
        Assert.Contains("parent basket2\n", Play.Shown(garment + "8"));
        yield return "wait 6";
        Assert.Contains("position (410, 6, 0)", Play.Shown("next"));
        yield return "tap next_scene";
        yield return "wait 2.1";
    }

    [Fact]
    public void CollectingFillsBothBasketsFromTwoDoors()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 2 hotelS\n", Play.Run(CollectClothes()));
    }

    static IEnumerable<string> DropOutside()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        string garment = Garments[xt - 1] + "1";
        yield return "tag " + garment + " clothes";
        yield return "add " + garment + " Drag";
        yield return "wait 5";
        yield return "tap open_door " + FirstDoors[xt - 1];
        yield return "wait 3";
        UnityEngine.Vector3 pressed = Play.Position(garment);
        yield return "drag " + garment + " 6 3";
        // A drop away from the basket puts the garment back at the position read just before the
        // drag.
        Assert.Equal(pressed, Play.Position(garment));
        Assert.Equal(1, GameManager.Instance.ctr);
        Assert.Contains("parent none", Play.Shown(garment));
    }

    [Fact]
    public void AGarmentDroppedOutsideTheBasketGoesBackAndCountsNothing()
    {
        // The checks run inside the script while Play.Run enumerates it.
        Play.Run(DropOutside());
    }

    static IEnumerable<string> ReturnClothes()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        int doorA = FirstDoors[xt - 1], doorB = doorA + 2;
        string drop = xt % 2 == 1 ? " -1.7 -0.2" : " 2.8 0";
        yield return "load 12";
        yield return "tag bas1 boxes";
        yield return "add bas1 Drag";
        yield return "tag bas2 boxes";
        yield return "add bas2 Drag";
        yield return "wait 5";
        Play.ShowsLabels(xt);
        yield return "tap open_door " + doorA;
        yield return "drag bas1" + drop;
        yield return "wait 9";
        Assert.Contains("bas1: inactive", Play.Shown("bas1"));
        Assert.Contains("scale (0.5, 0.5, 1)", Play.Shown("bas1"));
        Assert.Contains("Image: enabled\n  Button: enabled", Play.Shown("close_door" + doorB));
        Assert.Equal(doorB, GameManager.Instance.count);
        yield return "tap open_door " + doorB;
        yield return "drag bas2" + drop;
        yield return "wait 8";
        Assert.Contains("bas2: inactive", Play.Shown("bas2"));
        Assert.Contains("position (410, 6, 0)", Play.Shown("next"));
        yield return "tap next_scene";
        yield return "wait 0.02";
    }

    [Fact]
    public void ReturningTheBoxesEndsTheGameBackAtTheTitle()
    {
        string output = Play.Run(ReturnClothes());

        // The output must end with the ad line and scene 0, with no loading scene in between.
        Assert.EndsWith("ad: unity ad\nscene 0 Main\n", output);
        Assert.DoesNotContain("scene 13", output);
    }
}

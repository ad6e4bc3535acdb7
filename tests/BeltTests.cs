/*
 * Drives the sorting scene (3) and the packing scene (10) through command scripts, with xUnit
 * checks between commands that read the game after the commands before them have run. Each full
 * script loads scene 1 first and waits 0.02 s so GameManager.Instance.xt is set, builds object
 * names from it, drags every item to its target, and expects the loading scene and then the next
 * scene in the printed output. The two shorter facts start straight in their scene and check a
 * single drop.
 */
using System.Collections.Generic;
using Xunit;

public class BeltTests
{
    /// <summary>
    /// Indexed by i % 4 together with Boxes, so item i gets the tag whose box lies at the same
    /// index: item 5 is tagged smallClothes, dropped at -1.1 0.4, and then expected under bas2.
    /// </summary>
    static readonly string[] Tags = { "largeClothes", "smallClothes", "whiteCh", "Sticker" };
    static readonly string[] Boxes = { " -3.5 0.5", " -1.1 0.4", " 1.3 0.4", " 3.6 0.4" };

    static IEnumerable<string> Sort()
    {
        yield return "load 1";
        yield return "wait 0.02";
        string items = "arr" + GameManager.Instance.xt;
        yield return "load 3";
        for (int i = 0; i < 8; i++)
        {
            yield return "tag " + items + "[" + i + "] " + Tags[i % 4];
            yield return "add " + items + "[" + i + "] Drag";
        }
        yield return "wait 1";
        for (int i = 0; i < 8; i++)
        {
            // Halfway through, the test expects btn1 to be active. It then runs the belt with
            // move_down and, after 18 s, expects upperLine past x 9.7 and btn1 inactive before the
            // last four drops.
            if (i == 4)
            {
                Assert.Contains("btn1: active", Play.Shown("btn1"));
                yield return "tap move_down";
                yield return "wait 18";
                Assert.True(Play.Position("upperLine").x > 9.7f);
                Assert.Contains("btn1: inactive", Play.Shown("btn1"));
            }
            yield return "drag " + items + "[" + i + "]" + Boxes[i % 4];
            Assert.Contains("parent bas" + (i % 4 + 1), Play.Shown(items + "[" + i + "]"));
        }
        // Eight good drops leave ctr at 9, one above the number of items.
        Assert.Equal(9, GameManager.Instance.ctr);
        yield return "wait 2.1";
        Assert.Contains("position (353, 6, 0)", Play.Shown("next"));
        yield return "tap next_scene";
        yield return "wait 2.1";
    }

    [Fact]
    public void SortingPutsEachKindInItsBoxThenRunsTheBelt()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 4 washClothes\n", Play.Run(Sort()));
    }

    [Fact]
    public void AnItemDroppedInAnotherKindsBoxGoesBackAndCountsNothing()
    {
        // The item sits at 0 -2 and is dropped on the fourth box, the one matched to Sticker items
        // rather than largeClothes.
        Play.Run("load 3", "tag item largeClothes", "add item Drag", "put item 0 -2", "wait 1", "drag item 3.6 0.4");

        Assert.Contains("position (0, -2, 0)", Play.Shown("item"));
        Assert.Contains("parent none", Play.Shown("item"));
        Assert.Equal(0, GameManager.Instance.ctr);
    }

    static IEnumerable<string> Pack()
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        yield return "load 10";
        for (int i = 0; i < 8; i++)
        {
            yield return "tag item" + i + " box" + (i % 2 + 1);
            yield return "add item" + i + " Drag";
        }
        yield return "wait 1";
        Play.ShowsLabels(xt);
        for (int i = 0; i < 8; i++)
        {
            if (i == 4)
            {
                yield return "wait 0.02";
                Assert.Contains("btn1: active", Play.Shown("btn1"));
                yield return "tap move_down";
                yield return "wait 18";
                Assert.True(Play.Position("upperLine").x > 9.7f);
            }
            yield return "drag item" + i + (i % 2 == 0 ? " -1.6 0.1" : " 2.0 0.1");
            Assert.Contains("parent bas" + (i % 2 + 1), Play.Shown("item" + i));
        }
        Assert.Equal(9, GameManager.Instance.count);
        yield return "wait 2.1";
        Assert.Contains("open1: inactive", Play.Shown("open1"));
        Assert.Contains("SpriteRenderer: enabled", Play.Shown("close2"));
        Assert.Contains("position (353, 6, 0)", Play.Shown("next"));
        yield return "tap next_scene";
        yield return "wait 2.1";
    }

    [Fact]
    public void PackingFillsBothBoxesThenClosesThem()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 11 hotelS2\n", Play.Run(Pack()));
    }

    [Fact]
    public void PackingTheLastNamedGarmentRaisesItsSticker()
    {
        Play.Run("load 10", "tag \"c7 (3)\" box1", "add \"c7 (3)\" Drag", "wait 1", "drag \"c7 (3)\" -1.6 0.1");

        Assert.Contains("order 4", Play.Shown("c7 (3)/0"));
    }
}

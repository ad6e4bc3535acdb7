using System.Collections.Generic;
using Xunit;

public class StitchTests
{
    // The first garment's slot in GameManager.clothes and the number of garments, for xt 1 to 4.
    static readonly int[] FirstSlots = { 0, 2, 3, 6 }, Garments = { 2, 1, 4, 2 };

    static IEnumerable<string> Thread(int scene)
    {
        yield return "load 1";
        yield return "wait 0.02";
        yield return "load " + scene;
        yield return "put n_hole -3.22 1.02";
        yield return "add n_hole BoxCollider";
        yield return "add dhaga Drag";
        yield return "add dhaga Colliderscript";
        yield return "tap thread_enter";
        // Away from the hole the thread goes back and nothing starts.
        yield return "drag dhaga 2 2";
        Assert.Contains("SpriteRenderer: enabled", Play.Shown("dhaga"));
        Assert.Contains("position (0, 0, 0)", Play.Shown("dhaga"));
        yield return "drag dhaga -3.22 1.02";
        Assert.Contains("SpriteRenderer: disabled", Play.Shown("dhaga"));
        Assert.Contains("SpriteRenderer: enabled", Play.Shown("dhaga2"));
        yield return "wait 4";
    }

    static IEnumerable<string> Sticker()
    {
        foreach (string line in Thread(7))
        {
            yield return line;
        }
        int xt = GameManager.Instance.xt;
        for (int garment = 0; garment < Garments[xt - 1]; garment++)
        {
            yield return "tap appear_panel";
            Assert.Contains("p1: active", Play.Shown("p1"));
            yield return "tap Choose_sticker 3";
            Assert.Contains("sprite arr1[3],", Play.Shown("sticker1"));
            yield return "tap start_stitch";
            yield return "wait 16";
            Assert.Equal(garment + 2, GameManager.Instance.ctr);
            yield return "wait 4";
        }
        Assert.Equal(4, GameManager.Instance.clothes[FirstSlots[xt - 1]]);
        Assert.Contains("position (0, -10, 0)", Play.Shown("next"));
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void StitchingSewsTheChosenStickerOnEveryGarmentOfTheLayout()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 8 stitchButton\n", Play.Run(Sticker()));
    }

    static IEnumerable<string> Buttons()
    {
        foreach (string line in Thread(8))
        {
            yield return line;
        }
        int xt = GameManager.Instance.xt;
        yield return "tap appear_panel";
        yield return "tap Choose_button 2";
        for (int i = 1; i <= 3; i++)
        {
            Assert.Contains("sprite arr1[2],", Play.Shown("btn" + i));
        }
        yield return "tap start_stitch";
        yield return "wait 9";
        Assert.Equal(3, GameManager.Instance.Btnclothes[new[] { 0, 1, 2, 2 }[xt - 1]]);
        yield return "wait 1";
        Assert.Contains("position (0, -10, 0)", Play.Shown("next"));
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void StitchingSewsTheChosenButtons()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 9 IronScr\n", Play.Run(Buttons()));
    }
}

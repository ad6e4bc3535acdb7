/*
 * Plays the sticker (scene 7) and button (scene 8) scenes, then the ironing and packing scenes, to
 * check that the choices made while stitching are stored and shown. Thread threads the needle
 * first for both stitch scenes. Sticker and Buttons then pick a style and stitch. Chosen writes
 * the stored choices straight into GameManager and checks the sprites that scenes 9 and 10 put on
 * the garments.
 */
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
        // Only a drop on the hole at -3.22 1.02, where n_hole was put, swaps dhaga for dhaga2.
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
        // One pass per garment of the layout: xt 3 stitches four garments and ends with ctr at 5.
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
        // Sticker choice 3 is stored as 4 in the first garment's slot of clothes.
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
        // The Btnclothes index is taken from the layout, and xt 3 and 4 both use slot 2.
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

    // Layout 1 with stickers 3 and 5 chosen for its two garments and button style 1 for its third.
    static IEnumerable<string> Chosen()
    {
        // No scene 1 run here: the layout and the stored choices are written straight into
        // GameManager.
        GameManager.Instance.xt = 1;
        GameManager.Instance.clothes = new[] { 4, 6, -1, -1, -1, -1, -1, -1 };
        GameManager.Instance.Btnclothes = new[] { 2, -1, -1 };
        yield return "load 9";
        // g3 to g7 only fill the set up to eight entries.
        yield return "set set1 c2 c3a c2a g3 g4 g5 g6 g7";
        yield return "sprite c2 arr[0]";
        yield return "sprite c3a arr[1]";
        yield return "sprite c2a arr3[0]";
        yield return "wait 1";
        // Each stored value shows as the sprite one below it: 4 gives arr2[3], 6 gives arr2[5],
        // and button value 2 gives arr4[1].
        Assert.Contains("sprite arr2[3],", Play.Shown("c2/0"));
        Assert.Contains("sprite arr2[5],", Play.Shown("c3a/0"));
        Assert.Contains("sprite arr4[1],", Play.Shown("c2a/2"));
        yield return "load 10";
        yield return "set arr1 c2 c7 c6 p3 p4 p5 p6 p7";
        yield return "sprite c2 st_cl[0]";
        yield return "sprite c7 st_cl[1]";
        yield return "sprite c6 btn_cl[0]";
        yield return "wait 1";
        // Packing shows the same choices, taken from str and btns.
        Assert.Contains("sprite str[3],", Play.Shown("c2/0"));
        Assert.Contains("sprite str[5],", Play.Shown("c7/0"));
        Assert.Contains("sprite btns[1],", Play.Shown("c6/2"));
    }

    [Fact]
    public void TheChosenStickersAndButtonsShowWhenIroningAndPacking()
    {
        Assert.Contains("scene 10 Packing\n", Play.Run(Chosen()));
    }
}

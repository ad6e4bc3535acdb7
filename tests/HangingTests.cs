/*
 * Plays the hanging scene (6) over two rounds of four pieces. Each piece has a twin named with _cl
 * that waits at a slot on the line. Dropping a piece on its slot hides the piece and shows the
 * twin, and after the sky fades and clears, dragging each twin back to the piece's place reverses
 * that. Hang(false) stops after round one so a fact can check ctr, while Hang(true) plays both
 * rounds through to the scene switch.
 */
using System.Collections.Generic;
using Xunit;

public class HangingTests
{
    static readonly string[] Slots = { " -2.76 0.8", " -0.71 1.07", " 1.12 1.44", " 3 1.84" };
    static readonly string[] Places = { " -4 ", " -2.5 ", " -1 ", " 0.5 " };
    /// <summary>
    /// Indexed by xt - 1 and then by round: layout 2 names its pieces c1b to c4b in round one and
    /// c1c to c4c in round two.
    /// </summary>
    static readonly string[][] Suffixes = { new[] { "", "a" }, new[] { "b", "c" }, new[] { "d", "e" }, new[] { "f", "g" } };

    // Round one's pieces lie at the bottom, round two's above them; the slots hang on the line.
    static IEnumerable<string> Hang(bool bringBack)
    {
        yield return "load 1";
        yield return "wait 0.02";
        int xt = GameManager.Instance.xt;
        yield return "load 6";
        string[][] pieces = new string[2][];
        for (int round = 0; round < 2; round++)
        {
            pieces[round] = new string[4];
            for (int i = 0; i < 4; i++)
            {
                pieces[round][i] = "c" + (i + 1) + Suffixes[xt - 1][round];
                yield return "add " + pieces[round][i] + " Drag";
                yield return "add " + pieces[round][i] + " Colliderscript";
                yield return "put " + pieces[round][i] + Places[i] + (round == 0 ? "-2.5" : "-1.2");
                yield return "add " + pieces[round][i] + "_cl BoxCollider";
                yield return "put " + pieces[round][i] + "_cl" + Slots[i];
            }
            // Fills basket 2xt-1+round with the four pieces and then their twins. For xt 2, round
            // 0 this is basket3 with c1b c2b c3b c4b c1b_cl c2b_cl c3b_cl c4b_cl; the join puts
            // _cl before each space, and the final _cl is appended.
            yield return "set basket" + (2 * xt - 1 + round) + " " + string.Join(" ", pieces[round]) + " " + string.Join("_cl ", pieces[round]) + "_cl";
        }
        yield return "wait 2.1";
        Assert.Contains("iTween", Play.Shown("clip1"));
        yield return "tap attachClip1";
        yield return "wait 2";
        for (int i = 0; i < 4; i++)
        {
            yield return "drag " + pieces[0][i] + Slots[i];
            Assert.Contains("SpriteRenderer: disabled", Play.Shown(pieces[0][i]));
            Assert.Contains("SpriteRenderer: enabled", Play.Shown(pieces[0][i] + "_cl"));
        }
        yield return "wait 1";
        Assert.Contains("position (0, -19, 0)", Play.Shown("go"));
        if (!bringBack)
        {
            yield break;
        }
        yield return "tap move_bg";
        yield return "wait 3";
        yield return "tap attachClip2";
        yield return "wait 2";
        for (int i = 0; i < 4; i++)
        {
            yield return "drag " + pieces[1][i] + Slots[i];
        }
        // Eight drops over both rounds leave ctr at 10, against 5 after round one.
        Assert.Equal(10, GameManager.Instance.ctr);
        // The sky is expected to have faded to alpha 0.3 or less after 20 s and to be back to full
        // white after 25 more.
        yield return "wait 20";
        Assert.True(UnityEngine.GameObject.Find("sky").GetComponent<UnityEngine.SpriteRenderer>().color.a <= 0.3f);
        yield return "wait 25";
        Assert.Contains("color (1, 1, 1, 1)", Play.Shown("sky"));
        for (int round = 0; round < 2; round++)
        {
            for (int i = 0; i < 4; i++)
            {
                yield return "drag " + pieces[round][i] + "_cl" + Places[i] + (round == 0 ? "-2.5" : "-1.2");
                Assert.Contains("SpriteRenderer: enabled", Play.Shown(pieces[round][i]));
                Assert.Contains("SpriteRenderer: disabled", Play.Shown(pieces[round][i] + "_cl"));
            }
            yield return round == 0 ? "wait 1" : "wait 3.1";
            Assert.Contains("position (0, -19, 0)", Play.Shown(round == 0 ? "go2" : "next"));
            if (round == 0)
            {
                yield return "tap move_bg2";
                yield return "wait 3";
            }
        }
        Assert.Equal(10, GameManager.Instance.count);
        yield return "tap next";
        yield return "wait 2.1";
    }

    [Fact]
    public void RoundOneClipsEachPieceToItsSlotUntilGoDrops()
    {
        Play.Run(Hang(false));
        Assert.Equal(5, GameManager.Instance.ctr);
    }

    [Fact]
    public void AfterTheNightTheClothesComeBackFromTheLine()
    {
        Assert.Contains("scene 13 LoadingScene\nscene 7 stitchSticker\n", Play.Run(Hang(true)));
    }
}

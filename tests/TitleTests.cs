/*
 * Drives the game through Play.Run with scripted commands (wait, show, tap, load) and checks the
 * returned text log for object states, opened pages, ad requests and scene loads.
 */
using System.Text.RegularExpressions;
using Xunit;

public class TitleTests
{
    [Fact]
    public void TitleScreenPlaysTheMusicMovesTheTitleBlinksAndOpensThePages()
    {
        // The two "show c_e" calls, 0.2 seconds apart, capture the blinking object twice so its
        // states can be compared.
        string output = Play.Run("wait 2.5", "show Title", "show bgsound", "show c_e", "wait 0.2", "show c_e",
            "tap rateus 0", "tap rateus 1", "tap rateus 7", "tap next_scene", "wait 0.02");

        Assert.Contains("Title: active, tag Untagged, position (-2.64, 1.83, 0)", output);
        Assert.Contains("bgsound: active, tag Untagged, position (0, 0, 0), scale (1, 1, 1), angle 0, parent none\n  AudioSource: enabled, playing", output);
        // The first two matches are those two c_e lines, and differing values show the blink
        // toggled between them.
        MatchCollection eyes = Regex.Matches(output, "c_e: (\\w+)");
        Assert.NotEqual(eyes[0].Groups[1].Value, eyes[1].Groups[1].Value);
        // The unknown value 7 opens nothing: the interstitial request follows the two pages.
        Assert.EndsWith("open https://play.google.com/store/apps/details?id=com.samplestudio.hotel.room.cleaning.washing\n"
            + "open https://play.google.com/store/apps/developer?id=Sample+Studio\n"
            + "ad: interstitial\nscene 13 LoadingScene\n", output);
    }

    [Fact]
    public void LoadingScreenLoadsTheClothesAfterTwoSecondsAndTheyPickALayout()
    {
        string output = Play.Run("tap next_scene", "wait 1.9", "show LoadingScene", "wait 0.2");

        // The log must end with a single digit from 1 to 4, the layout picked once collect_clothes
        // loads.
        Assert.Matches("scene 13 LoadingScene\nLoadingScene: active.*\n.*\nscene 1 collect_clothes\nad: banner BottomCenter\n[1-4]\n$", output);
    }

    [Theory]
    [InlineData(1, "next_scene")]
    [InlineData(2, "next")]
    [InlineData(3, "next_scene")]
    [InlineData(4, "next_scene")]
    [InlineData(5, "next_scene")]
    [InlineData(6, "next")]
    [InlineData(7, "next")]
    [InlineData(8, "next")]
    [InlineData(9, "next")]
    [InlineData(10, "next_scene")]
    [InlineData(11, "next")]
    public void EverySceneLeadsThroughTheLoadingScreenToTheSceneAfterIt(int scene, string handler)
    {
        // Waiting 2.1 seconds outlasts the two-second loading delay, so the following scene is
        // already requested.
        string output = Play.Run("load " + scene, "tap " + handler, "wait 2.1");

        // Any lines may sit between the loading scene and the next scene; for example, scene 6
        // tapping next must reach "scene 7 ".
        Assert.Matches("scene 13 LoadingScene\n(.*\n)*scene " + (scene + 1) + " ", output);
    }
}

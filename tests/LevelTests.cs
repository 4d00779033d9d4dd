/*
 * Plays level1 through taps and collisions and checks the level's timer, pause screen, finish,
 * water, overturn and time-out results in the printed log. Most runs start with Game.ToLevel1, so
 * level1 is scene 2, and its first screen comes from a frame that takes no time and so shows Time:
 * 180.
 */
using Xunit;

public class LevelTests
{
    [Fact]
    public void TheLevelCountsDownFrom180()
    {
        // wait 10 runs round(10 / 0.02) = 500 frames; with the 0.02 s frame of the screen print
        // that is 10.02 s, leaving 169.98 of the 180, which the assert expects as 169.
        string output = Game.Play(Game.ToLevel1 + "wait 10");
        Assert.Contains("scene 2 level1\n Time: 180\nbutton CarMovementScript.NewGUI[5] 1152,14 102x58\n", output);
        // The screen is printed one frame of 0.02 s after the wait.
        Assert.StartsWith("scene 2 level1\n Time: 169\n", Game.LastScreen(output));
    }

    [Fact]
    public void PauseFreezesTheTruckAndTheTimerUntilResume()
    {
        // Each round pauses at 1200 40 and then taps the pause screen at 850, 600 or 400 across;
        // the asserts expect these, in turn, to resume, to restart level1 and to return to scene
        // 0.
        string output = Game.Play(Game.ToLevel1 + "tap 1200 40\nwait 10\ntap 850 450\ntap 1200 40\ntap 600 450\ntap 1200 40\ntap 400 450");
        Assert.Contains("Truck constraints FreezeAll\nscene 2 level1\ntexture pausedbackground 282,158 717x331\n", output);
        Assert.Contains("Truck constraints None\nscene 2 level1\n Time: 179\n", output);
        // One load comes from ToLevel1 and one from the restart.
        Assert.Equal(2, Game.Count(output, "loaded scene 2 level1\n"));
        Assert.Contains("Mainmenu :(\n" + Game.Released + "loaded scene 0 mainMenu\n", output);
    }

    [Fact]
    public void FinishCompletesTheLevelAndOpensTheNextSlot()
    {
        string output = Game.Play(Game.ToLevel1 + "hit Finish\ntap 850 450\nhit Finish\ntap 600 450\nhit Finish\ntap 400 450\ntap 1000 200");
        string level = output.Substring(output.IndexOf("loaded scene 2 level1"));
        Assert.Contains(Game.Google + " opened\n", level);
        Assert.Contains("texture Completebackgrnd 282,158 717x331\n", level);
        // Level2 is loaded once by tap 850 450 after level1's finish and once more by tap 600 450
        // after level2's finish.
        Assert.Equal(2, Game.Count(output, "loaded scene 3 level2\n"));
        // On a fresh picker every slot but the first draws style [15]; here the second and third
        // slots draw their own styles.
        Assert.Contains("button mainMenu.levelMenu[1] 294,144 192x130\nbutton mainMenu.levelMenu[2] 550,144 192x130\n", Game.LastScreen(output));
    }

    [Fact]
    public void RetryOnTheLastLevelReturnsToTheMainMenu()
    {
        // With level14 set, tap 1100 550 on the picker is expected to load level15, which sits at
        // build index 15 + 1 = 16.
        string output = Game.Play("tap 1000 200\ntap 1100 550\nhit Finish\ntap 600 450", ("level14", "123"));
        Assert.Contains("loaded scene 16 level15\n", output);
        Assert.StartsWith("scene 0 mainMenu\n", Game.LastScreen(output));
    }

    [Fact]
    public void WaterAfterFinishLeavesTheCompleteScreen()
    {
        string screen = Game.LastScreen(Game.Play(Game.ToLevel1 + "hit Finish\nhit Water"));
        Assert.Contains("texture Completebackgrnd", screen);
        Assert.DoesNotContain("failbackgrnd", screen);
    }

    [Fact]
    public void WaterFailsTheLevelAndShowsTheAudienceNetworkInterstitialOnce()
    {
        string output = Game.Play(Game.ToLevel1 + "hit Water\nhit Water\ntap 750 450\nhit Water\ntap 500 450");
        Assert.Contains(Game.AudienceNetwork + " shown\nInterstitial ad logged impression.\n" + Game.AudienceNetwork + " closed\n", output);
        // Three water hits give two ads: the second hit, on the already failed level, does not
        // show another.
        Assert.Equal(2, Game.Count(output, Game.AudienceNetwork + " shown"));
        Assert.Contains("RCC Canvas hidden\nscene 2 level1\ntexture failbackgrnd 282,158 717x331\n", output);
        Assert.Contains("2\n" + Game.Released + "loaded scene 2 level1\n", output);
        Assert.Contains("Mainmenu :(\n" + Game.Released + "loaded scene 0 mainMenu\n", output);
    }

    [Fact]
    public void OverturningFailsTheLevelAndTheNextLevelStartsClean()
    {
        string output = Game.Play(Game.ToLevel1 + "hit Ground\ntap 750 450");
        Assert.Contains("Truck Top\nRCC Canvas hidden\nscene 2 level1\ntexture failbackgrnd", output);
        // The restart after overturning shows Time: 180 again, from the new scene's first frame,
        // which takes no time.
        Assert.StartsWith("scene 2 level1\n Time: 180\n", Game.LastScreen(output));
    }

    [Fact]
    public void PlayerContactClearsTheOverturn()
    {
        string output = Game.Play(Game.ToLevel1 + "hit Ground\nprefs\nhit Player\nprefs");
        // The first prefs listing ends just before the screen printed after hit Player; vaue sorts
        // last among the keys, so each listing is expected to end with it.
        Assert.EndsWith("vaue 1\n", output.Substring(0, output.LastIndexOf("scene 2")));
        Assert.EndsWith("vaue 0\n", output);
    }

    [Fact]
    public void TheLevelFailsWhenTheTimeRunsOut()
    {
        // wait 180 runs 9000 frames, enough to use up the 180 on the timer.
        Assert.Contains("texture failbackgrnd", Game.LastScreen(Game.Play(Game.ToLevel1 + "wait 180")));
    }
}

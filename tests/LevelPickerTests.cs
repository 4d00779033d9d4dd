/*
 * Checks the level picker that the Play tap opens: a slot loads its level only once the previous
 * level's pref is set, and the Back tap returns to the main menu.
 */
using Xunit;

public class LevelPickerTests
{
    [Fact]
    public void ALockedSlotIgnoresTheClickAndAnOpenOddSlotShowsTheAudienceNetworkInterstitial()
    {
        string locked = Game.Play("tap 1000 200\ntap 350 200");
        Assert.DoesNotContain("loaded scene 3", locked);
        Assert.StartsWith("scene 0 mainMenu\ntexture Backgroundlevel", Game.LastScreen(locked));

        // With level1 set, tap 350 200 falls inside the second slot's button at 294,144 192x130
        // and loads scene 3, level2's build index.
        string open = Game.Play("tap 1000 200\ntap 350 200", ("level1", "123"));
        Assert.Contains("button mainMenu.levelMenu[1] 294,144 192x130\n", open);
        Assert.Contains(Game.AudienceNetwork + " shown\nInterstitial ad logged impression.\n" + Game.AudienceNetwork + " closed\n" + Game.Released + "loaded scene 3 level2\n", open);
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        string screen = Game.LastScreen(Game.Play("tap 1000 200\ntap 100 60"));
        Assert.StartsWith("scene 0 mainMenu\ntexture Background 0,0 1280x720\nbutton mainMenu.MainMenuGUI[0]", screen);
    }
}

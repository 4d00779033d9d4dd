using Xunit;

public class MainMenuTests
{
    [Fact]
    public void PlayOpensTheLevelPicker()
    {
        string screen = Game.LastScreen(Game.Play("tap 1000 200"));
        Assert.StartsWith("scene 0 mainMenu\ntexture Backgroundlevel 0,0 1280x720\nbutton mainMenu.levelMenu[0] 38,144 192x130\n", screen);
        Assert.Equal(14, screen.Split("mainMenu.levelMenu[15]").Length - 1);
    }
}

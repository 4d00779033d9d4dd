/*
 * Checks the main menu's start, its buttons and the Escape dialog by tapping at screen points and
 * matching the printed log and the prefs the menu saves.
 */
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void StartRequestsTheAdsAndRestoresTheMusic()
    {
        string output = Game.Play("");
        Assert.Contains("Audience Network banner " + AdService.f_banner_ad_id + " shown at TOP\n", output);
        Assert.Contains(Game.Google + " loaded\n", output);
        Assert.Contains(Game.AudienceNetwork + " loaded\n", output);
        // With no MusicONOFF pref the music is expected to start paused; with it set to 1 it
        // plays.
        Assert.Contains("Main Menu AudioSource Pause\n", output);
        Assert.Contains("Main Menu AudioSource Play\n", Game.Play("", ("MusicONOFF", 1)));
    }

    [Fact]
    public void PlayOpensTheLevelPickerAndTheBannerGoes()
    {
        string output = Game.Play("tap 1000 200");
        string screen = Game.LastScreen(output);
        Assert.StartsWith("scene 0 mainMenu\ntexture Backgroundlevel 0,0 1280x720\nbutton mainMenu.levelMenu[0] 38,144 192x130\n", screen);
        // Fifteen slots: the first uses style [0] and the fourteen locked ones style [15].
        Assert.Equal(14, Game.Count(screen, "mainMenu.levelMenu[15]"));
        Assert.Equal(1, Game.Count(output, "banner " + AdService.f_banner_ad_id + " disposed"));
    }

    [Fact]
    public void MoreGamesAndRateUsShowTheGoogleInterstitialAndOpenTheStore()
    {
        // Tap 1000 330 is More Games and 1000 480 Rate Us, as the messages printed before each ad
        // show.
        string output = Game.Play("tap 1000 330\ntap 1000 480");
        // Each close requests a fresh interstitial, so the second button has one to show too.
        string shown = Game.Google + " opened\n" + Game.Google + " closed\n" + Game.Google + " destroyed\n" + Game.Google + " loaded\n";
        Assert.Contains("More :(\n" + shown + "open URL https://play.google.com/store/apps/developer?id=SampleGames\n", output);
        Assert.Contains("Rate Us:(\n" + shown + "open URL https://play.google.com/store/apps/details?id=com.example.military.truck.simulator\n", output);
    }

    [Fact]
    public void MusicAndSoundButtonsSaveTheirSetting()
    {
        // Tap 100 640 falls in the music button at 64,598 115x86 and 280 640 in the sound button
        // at 230,598; each prefs listing shows the saved settings.
        string output = Game.Play("tap 100 640\nprefs\ntap 100 640\ntap 280 640\nprefs", ("MusicONOFF", 1));
        Assert.Contains("Main Menu AudioSource Pause\nscene 0 mainMenu\n", output);
        Assert.Contains("button mainMenu.MainMenuGUI[5] 64,598 115x86\nbutton mainMenu.MainMenuGUI[7] 230,598 115x86\nMusicONOFF 0\n", output);
        Assert.Contains("Main Menu AudioSource Play\nscene 0 mainMenu\n", output);
        Assert.EndsWith("button mainMenu.MainMenuGUI[4] 64,598 115x86\nbutton mainMenu.MainMenuGUI[6] 230,598 115x86\nMusicONOFF 1\nSoundONOFF 1\n", output);
    }

    [Fact]
    public void EscapeOpensTheExitDialogThatReturnsOrQuits()
    {
        string output = Game.Play("key Escape\ntap 750 450\nkey Escape\ntap 500 450\ntap 1000 200");
        Assert.Contains("texture exitBackground 282,158 717x331\nbutton mainMenu.MainMenuGUI[8] 691,418 179x115\n", output);
        // Splitting on each screen's header gives the load line, then the start screen, the Escape
        // screen and the screen after tap 750 450; each piece also holds what the next command
        // printed before its own screen.
        string[] screens = output.Split("\nscene ");
        Assert.Contains("exitBackground", screens[2]);
        Assert.EndsWith("\n0", screens[2]);
        Assert.DoesNotContain("exitBackground", screens[3]);
        // Quit ends the command loop, so the final tap 1000 200 is never read.
        Assert.EndsWith("Mainmenu :(\nquit\n", output);
    }

    [Fact]
    public void EscapeDoesNothingOnTheLevelPicker()
    {
        Assert.DoesNotContain("exitBackground", Game.Play("tap 1000 200\nkey Escape"));
    }
}

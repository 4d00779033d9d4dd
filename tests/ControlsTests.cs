using Xunit;

public class ControlsTests
{
    [Fact]
    public void EachControlButtonPrintsItsMessage()
    {
        // The level's own pause button covers the controls' one, so the level is paused first.
        string output = Game.Play(Game.ToLevel1 + "tap 1180 650\ntap 1000 650\ntap 1180 450\ntap 50 40\ntap 1200 40\ntap 1220 40");
        foreach (string message in new[] { "race :(", "Break :(", "Tooglegear :(", "Cam  :(", "pause :(" })
            Assert.Contains(message + "\nscene 2 level1\n", output);
    }

    [Fact]
    public void ATouchOnTheForwardButtonIsTakenAndOneOnItsMirrorImageIsNot()
    {
        Assert.Contains("you touch me \n", Game.Play(Game.ToLevel1 + "touch 1180 70"));
        Assert.DoesNotContain("you touch me", Game.Play(Game.ToLevel1 + "touch 1180 650"));
    }
}

/*
 * Checks that the logo screen, then the progress-bar splash, then the main menu load at their
 * timed points.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashScreensLeadToTheMainMenu()
    {
        string output = Play.Run("wait 1.9\nlook\nwait 0.2\nlook\nwait 2.8\nlook\nwait 0.2\nlook\n");
        Assert.Equal("-> LogoScreen|LogoScreen|-> ProgressBarSplash|ProgressBarSplash|ProgressBarSplash|-> MainMenu|MainMenu",
            Play.Scenes(output));
    }
}

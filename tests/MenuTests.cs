/*
 * Clicks from the main menu through the screens it leads to, and checks the order of loaded scenes
 * with Play.Scenes. It covers the menu music, the sound settings, mode choice and the story that
 * is told once, help tips, level buttons and the Escape key. Each test starts from the main menu,
 * after the splash screens have passed.
 */
using UnityEngine;
using Xunit;

//the main menu, settings, modes, story, help, levels and back
public class MenuTests
{
    /// <summary>
    /// Long enough to pass the splash screens to the main menu.
    /// </summary>
    const string menu = "wait 5.1\n";

    [Fact]
    public void MainMenuButtonsOpenTheirScreensAndBackReturns()
    {
        string output = Play.Run(menu + "click Play\nclick Back\nclick Info\nclick Back\nclick Help\nclick Back\n"
            + "click Trophy\nclick Back\nclick Leaderboard\nclick Back\n");
        // Each screen's Back button returns to MainMenu.
        Assert.EndsWith("-> Mode|-> MainMenu|-> AboutUs|-> MainMenu|-> Help|-> MainMenu|-> Achievements|-> MainMenu"
            + "|-> HighScores|-> MainMenu", Play.Scenes(output));
    }

    [Fact]
    public void MenuMusicStartsOnceAndPlaysOn()
    {
        string output = Play.Run(menu + "click Play\nlook\nclick Back\nclick Help\nlook\n");
        // Keeps only the output from the Help look onward.
        string help = output.Substring(output.IndexOf("\nHelp\n"));
        Assert.Contains("Music(Clone)", output.Substring(output.IndexOf("\nMode\n")));
        // Music(Clone) appears once there, so moving between screens adds no second music object.
        Assert.Equal(help.IndexOf("Music(Clone)"), help.LastIndexOf("Music(Clone)"));
    }

    [Fact]
    public void SettingsBringOutMusicAndSoundsThatToggle()
    {
        string output = Play.Run(menu + "click Settings\nclick Music\nclick Sounds\nlook\nclick Settings\nwait 0.1\nlook\n");
        // Toggling leaves the music muted at full volume, and both buttons show their off sprites.
        Assert.Contains("Music(Clone) (0.0, 0.0, 0.0) volume 1 muted", output);
        Assert.Contains("Music (0.0, 0.0, 0.0) sprite musicOff", output);
        Assert.Contains("Sounds (0.0, 0.0, 0.0) sprite soundsOff", output);
        Assert.True(AudioListener.pause);
        // A second Settings click hides the toggles within 0.1 seconds.
        Assert.Null(GameObject.Find("Music"));
    }

    [Fact]
    public void ModesPickTheStoryOnceThenTheLevels()
    {
        string output = Play.Run(menu + "click Play\nclick StoryMode\nkey Escape\nclick Play\nclick ArcadeMode\nlook\nclick Back\n"
            + "click StoryMode\nclick Next\nclick Next\nclick Next\nclick Next\nclick Pause\nclick Exit\nclick StoryMode\nlook\n");
        // Escape from the first cut scene returns to MainMenu; once the story is finished,
        // StoryMode opens Levels instead.
        Assert.EndsWith("-> CutScenes|-> MainMenu|-> Mode|-> Levels|Levels|-> Mode|-> CutScenes|-> Jungle|-> Mode|-> Levels|Levels",
            Play.Scenes(output));
        Assert.Contains("Level1 (0.0, 0.0, 0.0) \"Jungle\"", output);
        // Look prints a label's line break as backslash-n.
        Assert.Contains("Level7 (0.0, 0.0, 0.0) \"7. Starry \\nNight\"", output);
        Assert.Equal("classic", DetailsManager.mode);
    }

    [Fact]
    public void StoryShowsEachCutSceneThenTheJungle()
    {
        string output = Play.Run(menu + "click Play\nclick StoryMode\nlook\nclick Next\nclick Next\nclick Next\nlook\nclick Next\n");
        Assert.Contains("CutScene (0.0, 0.0, 0.0) sprite cutScene1", output);
        Assert.Contains("CutScene (0.0, 0.0, 0.0) sprite cutScene4", output);
        Assert.EndsWith("-> Jungle", Play.Scenes(output));
        // Finishing the story stores storyTold as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("storyTold", 0));
    }

    [Fact]
    public void HelpResumesAtTheTipLeftAndHidesArrowsAtTheEnds()
    {
        string output = Play.Run(menu + "click Help\nclick Right\nclick Right\nclick Back\nclick Help\nlook\n"
            + "click Right\nclick Right\nclick Left\nclick Left\nclick Left\nclick Left\n");
        // Reopening Help resumes at tip3 with both arrows shown; one Right reaches the last tip
        // and hides that arrow.
        Assert.Contains("HelpTip (0.0, 0.0, 0.0) sprite tip3\n  Right (0.0, 0.0, 0.0)\n  Left", output);
        Assert.Contains("nothing to click: Right", output);
        Assert.Contains("nothing to click: Left", output);
        // Three Lefts from the last tip reach tip1, where the fourth finds no Left arrow.
        Assert.Equal("tip1", GameObject.Find("HelpTip").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void LevelButtonsOpenTheirLevel()
    {
        Play.Run(menu + "click Play\nclick ArcadeMode\nclick Level3\n");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        // Level3 loads GamePlay and records it as the current level.
        Assert.Equal("GamePlay", DetailsManager.currentLevel);
    }

    [Fact]
    public void EscapeGoesBackAndQuitsFromTheMainMenu()
    {
        string output = Play.Run(menu + "click Play\nclick ArcadeMode\nkey Escape\nkey Escape\nclick Help\nkey Escape\nkey Escape\nclick Play\n");
        Assert.EndsWith("-> Mode|-> Levels|-> Mode|-> MainMenu|-> Help|-> MainMenu", Play.Scenes(output));
        // Escape on the main menu quits, so the final click Play loads no scene.
        Assert.True(Host.quit);
    }
}

/*
 * Drives the game from the menus to game over and into the high-score table, then checks the
 * table's saved rows, the leaderboard screen and the points achievements. The helpers share state:
 * Submit sets the static score and continues the same run, and Table reads the rows back from
 * PlayerPrefs.
 */
using System.IO;
using UnityEngine;
using Xunit;

//game over, the high-score table and achievements
public class EndTests
{
    [Fact]
    public void ClassicGameEndsWithANamedScoreInTheTable()
    {
        string output = Play.Run(LevelTests.classic + "wait 40\nlook\ntype Alexander\nclick OK\nlook\n");
        // The expected label is built from DetailsManager.score after play, so the check holds
        // whatever the game scored.
        Assert.Contains("  Score (0.0, 0.0, 0.0) \"Score: " + DetailsManager.score + "\"", output);
        Assert.EndsWith("-> GameOver|GameOver|-> HighScores|HighScores", Play.Scenes(output));
        // The typed name Alexander is expected cut to six letters, Alexan, in the first row.
        Assert.Contains("  Name1 (0.0, 0.0, 0.0) \"Alexan\"\n  Score1 (0.0, 0.0, 0.0) \"" + DetailsManager.score + "\"", output);
    }

    [Fact]
    public void NewScoreGoesAboveTheFirstLowerOneAndTheFifthFallsOff()
    {
        Play.Run("");
        string[] stored = { "A", "900", "B", "600", "C", "300" };
        for (int i = 0; i < stored.Length; i += 2)
        {
            // Rows are keyed from Name1 and Score1 up; i steps by two, so i / 2 + 1 gives rows 1
            // to 3, e.g. i = 4 writes C and 300 to row 3.
            PlayerPrefs.SetString("Name" + (i / 2 + 1), stored[i]);
            PlayerPrefs.SetString("Score" + (i / 2 + 1), stored[i + 1]);
        }
        Submit("D", 600);
        // D ties B at 600 and lands below it; the fifth row holds the --- placeholder the game
        // saves.
        Assert.Equal("A 900|B 600|D 600|C 300|--- ---", Table());
        Submit("E", 700);
        Submit("F", 100);
        // E at 700 pushes B, D and C down and the old fifth row off; F at 100 is below all five,
        // so nothing changes.
        Assert.Equal("A 900|E 700|B 600|D 600|C 300", Table());
    }

    static void Submit(string name, int score)
    {
        // Setting the score and loading GameOver directly skips playing a level.
        DetailsManager.score = score;
        Host.Load("GameOver");
        Play.More("type " + name + "\nclick OK\n");
    }

    static string Table()
    {
        string[] rows = new string[5];
        for (int i = 1; i <= 5; i++)
        {
            // A missing key reads as empty, so an unwritten row comes out as a single space.
            rows[i - 1] = PlayerPrefs.GetString("Name" + i, "") + " " + PlayerPrefs.GetString("Score" + i, "");
        }
        return string.Join("|", rows);
    }

    [Fact]
    public void HighScoresShowsWhatIsSaved()
    {
        string prefs = Path.GetTempFileName();
        // The prefs file holds key, tab, value lines; only row 1 is given, so row 2 shows ---.
        File.WriteAllText(prefs, "Name1\tAda\nScore1\t40\n");
        string output = Play.Run("wait 5.1\nclick Leaderboard\nlook\n", prefs);
        File.Delete(prefs);
        Assert.Contains("  Name1 (0.0, 0.0, 0.0) \"Ada\"\n  Score1 (0.0, 0.0, 0.0) \"40\"\n  Name2 (0.0, 0.0, 0.0) \"---\"", output);
    }

    [Fact]
    public void EachPointsAchievementReachedShows()
    {
        Play.Run(LevelTests.arcade);
        // At 995, one StarFruit catch is expected to pass 1000 but not 2000.
        DetailsManager.score = 995;
        LevelTests.Drop("StarFruit");
        string output = Play.More("click Pause\nclick Exit\nclick Back\nclick Trophy\nlook\n");
        Assert.Contains("  Pts500 (0.0, 0.0, 0.0) sprite achieved\n  Pts1000 (0.0, 0.0, 0.0) sprite achieved\n"
            + "  Pts2000 (0.0, 0.0, 0.0) sprite Pts2000", output);
    }
}

/*
 * Plays a level in arcade or classic mode and checks falling fruit, basket scoring, lives, special
 * items, walking animals, the HUD and the pause menu. arcade and classic are command prefixes that
 * reach a level, and EndTests reuses them. Drop lets a test put a catch into the level by hand,
 * and Fruits counts the fruit objects that look lists.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

//a level: fruit, the basket and score, lives, special items, animals, HUD and pause
public class LevelTests
{
    /// <summary>
    /// Waits out the splash screens, then opens level 1 from the level list.
    /// </summary>
    public const string arcade = "wait 5.1\nclick Play\nclick ArcadeMode\nclick Level1\n";
    /// <summary>
    /// The four Next clicks step through the cut scenes into Jungle.
    /// </summary>
    public const string classic = "wait 5.1\nclick Play\nclick StoryMode\nclick Next\nclick Next\nclick Next\nclick Next\n";
    static readonly string[] fruits = { "BlueBerry", "GreenApple", "Orange", "Pear", "RedRoundApple", "RedBerry", "DoubleGreenApple", "StarFruit" };

    static string[] Fruits()
    {
        // The trailing space keeps a name from matching longer object names.
        return fruits.SelectMany(f => Play.Objects(f + " ")).ToArray();
    }

    [Fact]
    public void FruitFallsSlowlyFromAboveAndLeavesBelowTheView()
    {
        Play.Run(arcade + "wait 1.7\n");
        // 1.7 seconds in, exactly three fruit have spawned.
        Assert.Equal(3, Fruits().Length);
        Play.More("wait 10\n");
        // After ten more seconds, fruit that left have been removed, so the count stays bounded.
        Assert.InRange(Fruits().Length, 1, 12);
        foreach (string fruit in Fruits())
        {
            // A look line reads "  Pear (1.0, 2.0, 0.0)"; splitting on ( and , and skipping the
            // name gives 1.0 and 2.0.
            float[] xy = fruit.Split('(', ',').Skip(1).Take(2).Select(float.Parse).ToArray();
            Assert.InRange(xy[0], -7, 12);
            Assert.InRange(xy[1], -5.1f, 20);
        }
    }

    public static GameObject Drop(string name)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(2.5f, 2.5f, 0);
        go.AddComponent<Collider2D>();
        // Zero gravity keeps the object where it was placed until the next frame.
        go.AddComponent<Rigidbody2D>().gravityScale = 0;
        return go;
    }

    [Fact]
    public void BasketScoresCatchesByNameAndANewGameStartsFromZero()
    {
        Play.Run(arcade);
        GameObject[] caught = { Drop("StarFruit"), Drop("RedBerry"), Drop("Pear"), Drop("Item2") };
        Host.Frame();
        // The four catches are scored by name and sum to 17, Item2 included.
        Assert.Equal(17, DetailsManager.score);
        // Caught objects are destroyed, and a destroyed Unity object tests false.
        Assert.DoesNotContain(caught, c => c);
        Assert.Contains("  gui label  Score: 17", Play.Objects("gui"));
        Play.More("click Pause\nclick Restart\n");
        Assert.Equal(0, DetailsManager.score);
    }

    [Fact]
    public void ClassicShowsOneHeartALifeAndEndsWhenFruitFallsPastThreeTimes()
    {
        string output = Play.Run(classic + "wait 1\nlook\nwait 40\n");
        Assert.Contains("  Life3 (8.0, 19.0, 0.0)", output);
        Assert.Contains("  gui texture timer (0, 0, 50, 50)", output);
        // Forty seconds is enough for three missed fruit; the level then loads GameOver.
        Assert.EndsWith("-> Jungle|Jungle|-> GameOver", Play.Scenes(output));
        // All lives are used up when classic ends.
        Assert.Equal(0, DetailsManager.currentLives);
    }

    [Fact]
    public void SpecialItemsComeEveryOneToTwoSeconds()
    {
        Play.Run(arcade + "wait 2.1\n");
        Assert.NotEmpty(Play.Objects("Item"));
    }

    [Theory]
    [InlineData(classic, "Item0 ")]
    [InlineData(arcade, "Item1 ", "Item3 ")]
    public void EachModeLeavesOutItsItems(string level, params string[] never)
    {
        Play.Run(level);
        GenerateSpecialItems special = GameObject.Find("SpecialItems").GetComponent<GenerateSpecialItems>();
        for (int i = 0; i < 300; i++)
        {
            // CreateItem is private, so it is called by reflection 300 times, enough to bring out
            // every kind the mode allows.
            typeof(GenerateSpecialItems).GetMethod("CreateItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(special, null);
        }
        string[] items = Play.Objects("Item");
        Assert.All(never, item => Assert.DoesNotContain(items, line => line.StartsWith("  " + item)));
        // The first seven characters, two spaces plus a name like Item0, identify the kind, so
        // five kinds minus the left-out ones remain.
        Assert.Equal(5 - never.Length, items.Select(line => line.Substring(0, 7)).Distinct().Count());
    }

    [Fact]
    public void AnimalsWalkTheirWayAndLeaveTheView()
    {
        Play.Run(arcade + "wait 9.1\n");
        GameObject animal = new[] { "WalkingMonkeyRight", "BearRight", "CrocRight", "RihnoRight", "WalkingMonkeyLeft", "BearLeft", "CrocLeft", "RihnoLeft" }
            .Select(GameObject.Find).First(a => a);
        float x = animal.transform.position.x;
        Play.More("wait 1\n");
        // One second moves it 5 units in its facing direction, checked to one decimal place.
        Assert.Equal(x + (animal.name.EndsWith("Right") ? 5 : -5), animal.transform.position.x, 1);
        Play.More("wait 6\n");
        // Six seconds later it has left the view and been destroyed.
        Assert.False(animal);
    }

    [Fact]
    public void HudPlaysQuietMusicDrawsArcadeLivesAndShowsGoThenTheCloudLeaves()
    {
        string output = Play.Run(arcade + "wait 2.3\nlook\nwait 0.2\nlook\nwait 2.4\nlook\n");
        // Each look starts with the scene name line, so the three looks sit at indices 1 to 3.
        string[] looks = output.Split("\nJungle\n");
        Assert.Contains("Music(Clone) (0.0, 0.0, 0.0) volume 0.2", looks[1]);
        Assert.Contains("gui texture life (105, 5, 50, 50)", looks[1]);
        Assert.Contains("  Cloud", looks[1]);
        Assert.DoesNotContain("  Go ", looks[1]);
        Assert.Contains("  Go ", looks[2]);
        Assert.DoesNotContain("  Cloud", looks[2]);
        Assert.DoesNotContain("  Go ", looks[3]);
        // The HUD object is renamed so the click command finds it as pauseBTN.
        GameObject.Find("HUD").name = "pauseBTN";
        Assert.Contains("  gui texture pauseMenuBack (0, 0, 1024, 768)", Play.More("click pauseBTN\nlook\n"));
    }

    [Fact]
    public void PauseStopsTheGameAndResumeGoesOnAtTheSpeedBefore()
    {
        Play.Run(arcade + "wait 1\nkey Escape\nwait 1\nkey Escape\nclick Pause\n");
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.Find("PauseMenu"));
        // Time spent paused adds no fruit, so fewer exist than the three seen at 1.7 seconds.
        Assert.Equal(2, Fruits().Length);
        Play.Run(arcade + "wait 1\nkey Escape\nkey Escape\nclick Resume\n");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("PauseMenu"));
        string output = Play.Run(arcade + "click Pause\nclick Pause\nclick Restart\nclick Pause\nclick Exit\n");
        // Restart reloads Jungle, and Exit leaves for Mode with time back at normal speed.
        Assert.EndsWith("-> Jungle|-> Jungle|-> Mode", Play.Scenes(output));
        Assert.Equal(1, Time.timeScale);
    }
}

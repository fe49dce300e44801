/*
 * Builds each scene by hand as plain GameObjects. Register maps scene names to builder methods,
 * and Host.Load calls one of them after clearing the old objects. Each builder adds the game's
 * scripts and fills their public fields with placeholder sprites, textures and prefabs. Prefabs
 * are made as scene objects and then taken out of the scene by Host.Prefab, so they get no frames
 * and scripts can still clone them. Most builders end with BackKey, which gives the scene its
 * AndroidBackButton object.
 */
using System.Linq;
using UnityEngine;

//each scene built in code, with only what the scripts look up, bind or need to run
public static class Scenes
{
    /// <summary>
    /// Application.LoadLevel refuses any name that is not registered here and prints a message
    /// instead.
    /// </summary>
    public static void Register()
    {
        Host.scenes["LogoScreen"] = LogoScreen;
        Host.scenes["ProgressBarSplash"] = ProgressBarSplash;
        Host.scenes["MainMenu"] = MainMenu;
        Host.scenes["Mode"] = Mode;
        Host.scenes["CutScenes"] = CutScenes;
        Host.scenes["Help"] = Help;
        Host.scenes["HighScores"] = HighScores;
        // AboutUs needs nothing but a back button, so the Back builder serves as its whole scene.
        Host.scenes["AboutUs"] = Back;
        Host.scenes["Achievements"] = Achievements;
        Host.scenes["Levels"] = Levels;
        Host.scenes["GameOver"] = GameOver;
        foreach (string level in new[] { "Jungle", "Lake", "GamePlay", "MountainSlope", "River", "Volcano", "Night" })
        {
            Host.scenes[level] = Level;
        }
    }

    static void LogoScreen()
    {
        GameObject logo = Make("Logo");
        // global:: picks the game's script class, which shares its name with this builder method.
        logo.AddComponent<global::LogoScreen>();
        logo.AddComponent<AnimateLogo>();
        BackKey();
    }

    static void ProgressBarSplash()
    {
        ProgressBar bar = Make("ProgressBar").AddComponent<ProgressBar>();
        bar.progressBarEmpty = Texture("progressBarEmpty", 400);
        bar.progressBarFull = Texture("progressBarFull", 400);
        BackKey();
    }

    static void MainMenu()
    {
        // The Music and Sounds toggles are built first so that every menu button can be handed the
        // same two objects.
        GameObject music = Toggle("Music"), sounds = Toggle("Sounds");
        foreach (string button in new[] { "Play", "Info", "Help", "Trophy", "Leaderboard", "Settings" })
        {
            global::MainMenu menu = Make(button).AddComponent<global::MainMenu>();
            menu.music = music;
            menu.sounds = sounds;
        }
        // Find needs the Settings button made by the loop above. Setting the MoveOut bool moves
        // its animator to the MoveOut state, and MoveIn takes it back to InitialState.
        Animator settings = GameObject.Find("Settings").AddComponent<Animator>();
        settings.transitions["MoveOut"] = "MoveOut";
        settings.transitions["MoveIn"] = "InitialState";
        GameObject track = Prefab("Music", 0, 0);
        // Instantiate copies the tag to every clone, and a clone lives in the scene, unlike this
        // prefab.
        track.tag = "MusicPrefab";
        track.AddComponent<AudioSource>();
        track.AddComponent<MusicScript>();
        Make("MusicController").AddComponent<MusicController>().music = track;
        BackKey();
    }

    static void Mode()
    {
        Make("StoryMode").AddComponent<Modes>();
        Make("ArcadeMode").AddComponent<Modes>();
        Back();
        BackKey();
    }

    static void CutScenes()
    {
        Make("CutScene").AddComponent<SpriteRenderer>();
        // Sprites gives cutScene1 to cutScene4, numbered from 1.
        Make("Next").AddComponent<NextButton>().cutScenes = Sprites("cutScene", 4);
        BackKey();
    }

    static void Help()
    {
        Make("HelpTip").AddComponent<SpriteRenderer>();
        GameObject right = Make("Right"), left = Make("Left");
        foreach (GameObject arrow in new[] { right, left })
        {
            HelpScript help = arrow.AddComponent<HelpScript>();
            help.tips = Sprites("tip", 4);
            help.LeftArrow = left;
            help.RightArrow = right;
        }
        // Left starts inactive, so Find, Click and the frame loop skip it until something
        // activates it.
        left.SetActive(false);
        Back();
        BackKey();
    }

    static void HighScores()
    {
        SetScores scores = Make("Scores").AddComponent<SetScores>();
        for (int i = 1; i <= 5; i++)
        {
            // Reflection fills the fields by their numbered names, so SetScores needs public
            // fields name1 to name5 and score1 to score5. If one is missing, GetField returns null
            // and SetValue throws.
            typeof(SetScores).GetField("name" + i).SetValue(scores, Make("Name" + i).AddComponent<GUIText>());
            typeof(SetScores).GetField("score" + i).SetValue(scores, Make("Score" + i).AddComponent<GUIText>());
        }
        Back();
        BackKey();
    }

    static void Achievements()
    {
        global::Achievements achievements = Make("Achievements").AddComponent<global::Achievements>();
        achievements.achieved = Sprite("achieved");
        foreach (string points in new[] { "Pts500", "Pts1000", "Pts2000", "Pts5000", "Pts10000", "Pts20000" })
        {
            GameObject go = Make(points);
            go.AddComponent<SpriteRenderer>().sprite = Sprite(points);
            typeof(global::Achievements).GetField(points).SetValue(achievements, go);
        }
        Back();
    }

    static void Levels()
    {
        LevelsCreator labels = Make("Labels").AddComponent<LevelsCreator>();
        for (int i = 1; i <= 7; i++)
        {
            GameObject level = Make("Level" + i);
            level.AddComponent<global::Levels>();
            // Fields l1 to l7 get the TextMesh of Level1 to Level7, so the numbering here and in
            // LevelsCreator must agree.
            typeof(LevelsCreator).GetField("l" + i).SetValue(labels, level.AddComponent<TextMesh>());
        }
        Back();
        BackKey();
    }

    static void GameOver()
    {
        GameOverScript over = Make("GameOver").AddComponent<GameOverScript>();
        over.score = Make("Score").AddComponent<GUIText>();
        over.font = new Font { name = "font" };
        over.textBoxBack = Texture("textBoxBack", 150);
        over.buttonBack = Texture("buttonBack", 50);
        BackKey();
    }

    //the seven levels share one layout
    static void Level()
    {
        GameObject camera = Make("Main Camera", 2.5f, 7.5f);
        camera.transform.position.z = -10;
        camera.tag = "MainCamera";
        // With orthographicSize 12.5 the view is 25 units high around y 7.5, from -5 to 20. On the
        // 1024 by 768 screen it reaches about 16.7 units either side of x 2.5, from about -14.2 to
        // 19.2.
        camera.AddComponent<Camera>().orthographicSize = 12.5f;
        Make("FruitGenerator").AddComponent<Generate>().fruits = new[]
        {
            "BlueBerry", "GreenApple", "Orange", "Pear", "RedRoundApple", "RedBerry", "DoubleGreenApple", "StarFruit"
        }.Select(Falling).ToArray();
        GameObject basket = Make("Basket", 2.5f, 2);
        basket.AddComponent<BasketController>().myFont = new Font { name = "myFont" };
        // A 3 by 1 box centred on the basket at (2.5, 2), against the 1 by 1 default box that
        // Falling prefabs get.
        basket.AddComponent<Collider2D>().size = new Vector2(3, 1);
        GenerateSpecialItems special = Make("SpecialItems").AddComponent<GenerateSpecialItems>();
        special.items = Enumerable.Range(0, 5).Select(i => Falling("Item" + i)).ToArray();
        special.chanceOfHappening = new[] { 15, 35, 60, 75, 99 };
        // Right-facing animals wait at x -10, inside the left edge of the view, and left-facing
        // ones at x 20, just past its right edge.
        Make("Animals").AddComponent<GenerateMonkeys>().monkeys =
            new[] { "WalkingMonkeyRight", "BearRight", "CrocRight", "RihnoRight" }.Select(n => Prefab(n, -10, 0))
            .Concat(new[] { "WalkingMonkeyLeft", "BearLeft", "CrocLeft", "RihnoLeft" }.Select(n => Prefab(n, 20, 0))).ToArray();
        GameObject heart = Prefab("Heart", 11, 19);
        heart.AddComponent<Heart>();
        Make("Hearts").AddComponent<HeartGenerator>().heart = heart;
        GamePlay hud = Make("HUD").AddComponent<GamePlay>();
        // Every public Texture field of GamePlay gets a texture of its own name with width 50, so
        // a new field needs no change here.
        foreach (var field in typeof(GamePlay).GetFields().Where(f => f.FieldType == typeof(Texture)))
        {
            field.SetValue(hud, Texture(field.Name, 50));
        }
        GameObject go = Make("Go");
        go.AddComponent<GoScript>();
        Make("StartGo").AddComponent<StartGo>().Go = go;
        Make("Cloud").AddComponent<DestroyAtEnd>();
        GameObject background = Make("Background");
        background.AddComponent<ScrollScript>();
        background.AddComponent<Renderer>().material = new Material { name = "background" };
        Make("Pause").AddComponent<PauseGame>();
        Make("PauseManagement").AddComponent<PauseManagement>();
        GameObject menu = Make("PauseMenu");
        foreach (string button in new[] { "Resume", "Restart", "Exit", "Music", "Sounds" })
        {
            // The buttons are parented under PauseMenu, so deactivating PauseMenu hides them from
            // Find and the frame loop, and destroying it destroys them too.
            Toggle(button).transform.parent = menu.transform;
        }
        BackKey();
    }

    static GameObject Make(string name, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static GameObject Prefab(string name, float x, float y)
    {
        // The object is made in the scene and then removed from it, so it gets no Start or updates
        // and serves only as a source for Instantiate.
        return Host.Prefab(Make(name, x, y));
    }

    //a fruit or special item: a prefab that falls into the basket
    static GameObject Falling(string name)
    {
        GameObject go = Prefab(name, 0, 0);
        go.AddComponent<Fruit>();
        go.AddComponent<Collider2D>();
        return go;
    }

    //a menu button that shares PauseMenu
    static GameObject Toggle(string name)
    {
        GameObject go = Make(name);
        go.AddComponent<SpriteRenderer>();
        PauseMenu menu = go.AddComponent<PauseMenu>();
        menu.musicOn = Sprite("musicOn");
        menu.musicOff = Sprite("musicOff");
        menu.soundsOn = Sprite("soundsOn");
        menu.soundsOff = Sprite("soundsOff");
        return go;
    }

    static void Back()
    {
        Make("Back").AddComponent<BackButton>();
    }

    static void BackKey()
    {
        Make("AndroidBackButton").AddComponent<AndroidBackButton>();
    }

    static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    static Sprite[] Sprites(string name, int count)
    {
        return Enumerable.Range(1, count).Select(i => Sprite(name + i)).ToArray();
    }

    static Texture Texture(string name, int width)
    {
        return new Texture { name = name, width = width };
    }
}

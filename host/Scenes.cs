// Part of the stand-in for the Unity player: the game's two scenes, built in code as the scene files
// would hold them. Art is left out: pictures are empty objects and clips carry only a name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// One bird is built per name, in this order, and the index decides its jump component in
    /// BuildStack.
    /// </summary>
    static readonly string[] BirdNames = { "Rolly", "Skittles", "Harley", "Coco", "Charlie", "Rio", "Max", "Polito", "Pepper", "Jy" };

    /// <summary>
    /// Must run before Engine.Load, which looks the scene up by name and runs its builder.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Loader", BuildLoader);
        Engine.AddScene("Stack", BuildStack);
    }

    /// <summary>
    /// With a parent, the local position is reset to zero so the child starts at its parent's
    /// position. Passing active false leaves the object out of the Awake pass that Engine.Load runs
    /// over active objects.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null)
        {
            g.transform.SetParent(parent.transform);
            g.transform.localPosition = Vector3.zero;
        }
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// Names are numbered from 0 and the predicate gets that index: with i =&gt; i == 0,
    /// "BirdButton 0" is active and "BirdButton 1" to "BirdButton 9" are not.
    /// </summary>
    static GameObject[] Objs(string name, int count, GameObject parent, System.Func<int, bool> active) =>
        Enumerable.Range(0, count).Select(i => Obj(name + " " + i, parent, active(i))).ToArray();

    /// <summary>
    /// Every image shares one active flag, off by default, since the predicate ignores its index.
    /// </summary>
    static Image[] Images(string name, int count, GameObject parent, bool active = false) =>
        Objs(name, count, parent, i => active).Select(g => g.AddComponent<Image>()).ToArray();

    /// <summary>
    /// Numbering starts at 1: Ids("ad.interstitial.", 3) gives ad.interstitial.1, ad.interstitial.2
    /// and ad.interstitial.3.
    /// </summary>
    static string[] Ids(string name, int count) => Enumerable.Range(1, count).Select(i => name + i).ToArray();

    /// <summary>
    /// All service components share the one Services object, and their ids are assigned right after
    /// each AddComponent.
    /// </summary>
    static void BuildLoader()
    {
        var services = Obj("Services");
        var gpg = services.AddComponent<GPGManager>();
        gpg.LeaderboardID = "leaderboard.highscores";
        gpg.AchievementIDs = Ids("achievement.", 10);
        var iap = services.AddComponent<UnityIAP>();
        iap.RemoveAdsID = "com.example.removeads";
        iap.kProductIDs = new[] { 5000, 10000, 15000, 20000, 25000, 30000, 40000, 50000 }.Select(n => "com.example.coins" + n).ToArray();
        var ads = services.AddComponent<AdManager>();
        ads.BannerID = "ad.banner";
        ads.InterstitialIDs = Ids("ad.interstitial.", 3);
        services.AddComponent<UnityIAPToMainMenuNew>();
    }

    static void BuildStack()
    {
        var canvas = Obj("Canvas");
        var menu = canvas.AddComponent<MainMenu>();
        // Only MenuPanel starts visible; the birds panel, theme list and unlock pop-up begin
        // hidden.
        var menuPanel = Obj("MenuPanel", canvas);
        var birdsPanel = Obj("BirdsPanel", canvas, false);
        var themesView = Obj("ThemesScrollView", canvas, false);
        var birdPopUp = Obj("UnlockedNotificationPopUp", canvas, false);
        menu.MenuPanel = menuPanel;
        menu.BirdsPanel = birdsPanel;
        menu.ThemesScrollView = themesView;
        menu.UnlockedNotificationPopUp = birdPopUp;
        menu.scoreText = Add<Text>("ScoreText", menuPanel);
        menu.DiamondText = Add<Text>("DiamondText", menuPanel);
        menu.DiamondImage = Add<Image>("DiamondImage", menuPanel);
        menu.ApproxSign = Add<Image>("NewBirdSign", menuPanel, false);
        menu.ApproxSignOnBirds = Images("NewSignOnBird", 9, birdsPanel);
        // Bird 0 starts with its unlocked button shown and its locked button hidden; birds 1 to 9
        // start the other way round.
        menu.ActiveBirdsButton = Objs("BirdButton", 10, birdsPanel, i => i == 0);
        menu.DisableBirdsButton = Objs("LockedBirdButton", 10, birdsPanel, i => i != 0);
        menu.BirdsSelectorImages = Objs("BirdSelector", 11, birdsPanel, i => false);
        birdPopUp.AddComponent<UnlockBirdNotification>().Birds = Images("UnlockedBird", 10, birdPopUp);

        var themes = Obj("Themes", canvas);
        var colors = themes.AddComponent<ImageColor>();
        var themePopUp = Obj("ThemesPopUpNotification", canvas, false);
        colors.backgroundImage = Add<Image>("Background", themes);
        colors.ApproxSign = Add<Image>("NewThemeSign", menuPanel, false);
        colors.ApproxSignsOnThemes = Images("NewSignOnTheme", 8, themesView);
        colors.Themes = Objs("Theme", 10, themes, i => false);
        // Themes 0 and 1 start with unlocked buttons, and themes 2 to 9 with locked ones.
        colors.ActiveThemeButtons = Objs("ThemeButton", 10, themesView, i => i < 2);
        colors.DisableThemeButtons = Objs("LockedThemeButton", 10, themesView, i => i >= 2);
        colors.SelectorImages = Objs("ThemeSelector", 11, themesView, i => false);
        colors.ThemesPopUpNotification = themePopUp;
        themePopUp.AddComponent<UnlockThemeNotification>().Themes = Images("UnlockedTheme", 10, themePopUp);

        var progress = Obj("Progress", canvas);
        progress.AddComponent<PercentageImages>().PercentageImagess = Images("ProgressBar", 9, progress, true);
        var birdsPopUp = Obj("BirdsPopUp", canvas, false);
        var birdsPopUpScript = birdsPopUp.AddComponent<BirdsPopUpScript>();
        birdsPopUpScript.Birds = Images("LockedBird", 10, birdsPopUp);
        birdsPopUpScript.BirdsText = Add<Text>("GoalText", birdsPopUp);
        Add<ExitGame>("ExitGame").QuitMessageObject = Obj("QuitMessage", canvas, false);
        var music = Obj("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<Sound>();
        Obj("Ads").AddComponent<AdScriptManage>();

        var stack = Add<TheStack>("TheStack");
        // TheStack stacks new tiles on this base and gives each one the base's scale of 2 by 1 by
        // 2.
        stack.baseTile = Tile("Base", new Vector3(0f, 0f, 0f), new Vector3(2f, 1f, 2f));
        stack.baseTile.tag = "Ground";
        // A wide box 20 units below the stack.
        Tile("Floor", new Vector3(0f, -20f, 0f), new Vector3(100f, 1f, 100f)).AddComponent<RemoveTiles>();
        // Even indexes (Rolly, Harley, Charlie, Max, Pepper) get the Jumpp component and odd ones
        // the AnimatorJump.
        menu.OurBirds = BirdNames.Select((name, i) => Bird(name, i % 2 == 0)).ToArray();

        var cat = Obj("Cat");
        cat.transform.position = new Vector3(3f, 0f, 3f);
        cat.AddComponent<Animation>();
        cat.AddComponent<CatScript>();
        Add<CameraLookAt>("Main Camera").cat = cat.transform;
        var cube = Add<CubeMovement>("Cube");
        cube.cube = cube.gameObject;
        cube.transform.position = new Vector3(-3f, 2f, 0f);
    }

    static GameObject Tile(string name, Vector3 position, Vector3 size)
    {
        var tile = Obj(name);
        tile.transform.position = position;
        tile.transform.localScale = size;
        tile.AddComponent<BoxCollider>();
        return tile;
    }

    // A bird above the base tile, with its feet at its bottom and two eyes.
    static GameObject Bird(string name, bool jumpp)
    {
        // Size 0.6 at height 1.5 puts the bird's bottom at 1.2, which is 0.7 above the base tile's
        // top at 0.5, so the bird first falls under its Rigidbody.
        var bird = Tile(name, new Vector3(0f, 1.5f, 0f), new Vector3(0.6f, 0.6f, 0.6f));
        bird.AddComponent<Rigidbody>();
        bird.AddComponent<Animation>();
        bird.AddComponent<AudioSource>();
        bird.AddComponent<BetterJump>();
        // The feet are placed at 1.2 to 1.4, flush with the bird's bottom. Because they have no
        // Rigidbody of their own, the physics step counts them as part of the bird's body and
        // sends OnCollisionEnter to both the bird and the Feet object, where CatJump is.
        var feet = Tile("Feet", new Vector3(0f, 1.3f, 0f), new Vector3(0.6f, 0.2f, 0.6f));
        feet.transform.SetParent(bird.transform);
        feet.AddComponent<CatJump>();
        // jumpp picks one of two jump components; each gets the same velocity, the feet object and
        // its own named clips.
        if (jumpp)
        {
            var jump = bird.AddComponent<Jumpp>();
            jump.jumpVelocity = 8f;
            jump.CHILDCUBES = feet;
            jump.Scream = new AudioClip { name = "Scream" };
        }
        else
        {
            var jump = bird.AddComponent<AnimatorJump>();
            jump.jumpingVelocity = 8f;
            jump.animationsObj = feet;
            jump.JumpingSound = new AudioClip { name = "JumpingSound" };
            jump.falling = new AudioClip { name = "falling" };
        }
        var left = Obj("LeftEye", bird);
        var right = Obj("RightEye", bird);
        var eyes = bird.AddComponent<EyesJumpAnimator>();
        eyes.EyeLeft = left.AddComponent<Animator>();
        eyes.EyeRight = right.AddComponent<Animator>();
        // The lerping component lives on the left eye but is given both eye transforms.
        var lerping = left.AddComponent<EyeAnimationWithLerping>();
        lerping.leftEye = left.transform;
        lerping.rightEye = right.transform;
        return bird;
    }
}

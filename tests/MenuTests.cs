/*
 * Drives the game's menu through the GameTest helpers: each test starts the game, optionally from
 * saved settings, sends click, key and wait commands, and then checks what is shown, what was
 * saved and what was printed. Theories repeat one check per bird, theme, product or achievement,
 * taking their values from the attributes. The base constructor clears settings before every test,
 * and a test that starts the game twice calls Fresh between the starts so the second run sees only
 * its own settings. A nested store class completes purchases at once, so the paid path can be
 * checked as well as the refused one.
 */
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LoaderStartsTheServicesThatLiveOnAcrossLoads()
    {
        Start();
        Assert.Contains("[Play Games] signed in", Log);
        Assert.Contains("OnInitialized: PASS", Log);
        var services = Obj("Services");
        Assert.NotNull(Obj("Canvas"));
        // ToGame loads another scene; the short wait lets that load run, after which Services must
        // be the very same object and still the one AdManager lives on.
        Run("click MainMenu.ToGame", "wait 0.05");
        Assert.Same(services, Obj("Services"));
        Assert.Same(services, AdManager.Instance.gameObject);
    }

    [Fact]
    public void MenuShowsSavedScoreAndDiamondsAndCountsTheGame()
    {
        Start(("score", 7), ("Diamond", 3));
        Assert.Equal("7", Text("ScoreText"));
        Assert.Equal("3", Text("DiamondText"));
        // GameCounter was not seeded, so 1 shows that this start was counted; Rolly is unlocked
        // without any goal and is the only bird and button shown.
        Assert.Equal(1, Pref("GameCounter"));
        Assert.Equal(1, Pref("Rolly"));
        Assert.Equal(1, Pref("Unlocks"));
        Assert.Same(Obj("Rolly"), Get<TheStack>().player);
        Assert.True(On("Rolly") && On("BirdButton 0"));
        Assert.False(On("Skittles") || On("BirdButton 1"));
    }

    [Fact]
    public void RandomBirdIsPickedAmongUnlockedOnesOnly()
    {
        var seen = new HashSet<string>();
        // Eight seeded runs must between them pick both unlocked birds and never a locked one;
        // Fresh before each start keeps one run's saved settings out of the next.
        for (int seed = 0; seed < 8; seed++)
        {
            Fresh();
            Random.InitState(seed);
            Start(("Skittles", 1), ("Unlocks", 2));
            seen.Add(Get<TheStack>().player.name);
            // Exactly one bird object may be active per run, whichever was picked.
            Assert.Single(Get<MainMenu>().OurBirds, b => b.activeSelf);
        }
        Assert.Equal(new[] { "Rolly", "Skittles" }, seen.OrderBy(n => n));
    }

    [Theory]
    [InlineData("Skittles", 1, "Diamond", 25)]
    [InlineData("Harley", 2, "TotalScore", 100)]
    [InlineData("Coco", 3, "Diamond", 75)]
    [InlineData("Charlie", 4, "AccuratePlacement", 100)]
    [InlineData("Rio", 5, "GameCounter", 2)]
    [InlineData("Max", 6, "Diamond", 200)]
    [InlineData("Polito", 7, "TotalScore", 1000)]
    [InlineData("Pepper", 8, "AccuratePlacement", 300)]
    [InlineData("Jy", 9, "GameCounter", 499)]
    public void BirdUnlocksOnceWhenItsGoalIsMet(string bird, int index, string key, int saved)
    {
        // The menu counts the game before it checks, so a GameCounter goal is met one game early.
        Start((key, saved - 1));
        Assert.Equal(0, Pref(bird));
        Assert.False(Shown("UnlockedBird " + index));

        // The second start saves exactly the goal, e.g. Diamond 25 for Skittles, which must unlock
        // the bird; NewSignOnBird is numbered from the second bird, so bird 1 uses sign 0.
        Fresh();
        Start((key, saved));
        Assert.Equal(1, Pref(bird));
        Assert.True(On("BirdButton " + index) && !On("LockedBirdButton " + index));
        Assert.True(Shown("UnlockedBird " + index) && Shown("NewBirdSign") && On("NewSignOnBird " + (index - 1)));
        int unlocks = Pref("Unlocks");
        Assert.True(unlocks > 1);
        // Loading the game again must neither count the same unlock a second time nor show the
        // popup again.
        Run("click MainMenu.ToGame", "wait 0.05");
        Assert.Equal(unlocks, Pref("Unlocks"));
        Assert.False(Shown("UnlockedNotificationPopUp"));
    }

    [Fact]
    public void ChosenBirdIsShownSavedAndUsedAtTheNextStart()
    {
        // These saved values make the menu open with the new-bird sign showing on sign 0, which
        // choosing Skittles must clear.
        Start(("Skittles", 1), ("Unlocks", 2), ("Approx", 1), ("ActivePanel", 1));
        Assert.True(Shown("NewBirdSign") && On("NewSignOnBird 0"));
        Run("click MainMenu.SkittlesActive");
        Assert.Same(Obj("Skittles"), Get<TheStack>().player);
        Assert.True(On("Skittles") && !On("Rolly") && On("BirdSelector 1"));
        Assert.False(Shown("NewBirdSign") || On("NewSignOnBird 0"));

        // Harley was never unlocked in these settings, so its button must leave Skittles as the
        // player, and the choice must survive the reload below.
        Run("click MainMenu.HarleyActive");
        Assert.Same(Obj("Skittles"), Get<TheStack>().player);
        Run("click MainMenu.ToGame", "wait 0.05");
        Assert.Same(Obj("Skittles"), Get<TheStack>().player);
        Assert.True(On("BirdSelector 1"));

        // Random birds moves the selector to slot 10, past the ten bird slots, and saves
        // ActiveButton as 1.
        Run("click MainMenu.ActiveRandomBirds");
        Assert.True(On("BirdSelector 10") && !On("BirdSelector 1"));
        Assert.Equal(1, Pref("ActiveButton"));
    }

    [Theory]
    [InlineData("RollyActive", 0)]
    [InlineData("SkittlesActive", 1)]
    [InlineData("HarleyActive", 2)]
    [InlineData("CocoActive", 3)]
    [InlineData("CharlieActive", 4)]
    [InlineData("RioActive", 5)]
    [InlineData("MaxActive", 6)]
    [InlineData("PolitoActive", 7)]
    [InlineData("PepperActive", 8)]
    [InlineData("JyActive", 9)]
    public void EachBirdButtonChoosesItsOwnBirdAndClearsItsSign(string button, int index)
    {
        // All ten birds are unlocked and ActivePanel matches the button's index; the click must
        // set that bird as player, save the index as UnlockIndex and leave no approx sign showing.
        Start(BirdNames.Select(n => (n, 1)).Append(("Unlocks", 10)).Append(("ActivePanel", index)).ToArray());
        Run("click MainMenu." + button);
        Assert.Same(Get<MainMenu>().OurBirds[index], Get<TheStack>().player);
        Assert.Equal(index, Pref("UnlockIndex"));
        Assert.DoesNotContain(Get<MainMenu>().ApproxSignOnBirds, s => s.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("SkittleLocked", 1, "0/25 \n Diamonds")]
    [InlineData("HarleyLocked", 2, "0/100 \n Total Score")]
    [InlineData("CocoLocked", 3, "0/75 \n Diamonds")]
    [InlineData("CharlieLocked", 4, "0/100 \n Accurate Placement")]
    [InlineData("RioLocked", 5, "1/3 \n Game Counts")]
    [InlineData("MaxLocked", 6, "0/200 \n Diamonds")]
    [InlineData("PolitoLocked", 7, "0/1000 \n Total Score")]
    [InlineData("PepperLocked", 8, "0/300 \n Accurate Placement")]
    [InlineData("JyLocked", 9, "1/500 \n Game Counts")]
    public void LockedBirdShowsItsGoal(string button, int index, string goal)
    {
        // With fresh settings only this start's own counts show: GameCounter is already 1, so the
        // game-count goals read 1/3 and 1/500, while the others read 0.
        Start();
        Run("click MainMenu." + button, "open BirdsPopUp");
        // Only the clicked bird's locked view may show in the popup, not the first one.
        Assert.True(Shown("LockedBird " + index) && !Shown("LockedBird 0"));
        Assert.Equal("To Unlock: " + goal, Text("GoalText"));
        Assert.True(On("LockedBirdButton " + index));
    }

    [Fact]
    public void BackgroundColourChangesEveryThreeSecondsOfPlay()
    {
        // A fixed seed makes the colour sequence repeat from run to run. The first 4 seconds pass
        // in the menu before TabToPlay and must not count: the colour still holds 2.9 s into play
        // and has changed by 3.1 s.
        Random.InitState(1);
        Start();
        var background = Obj("Background").GetComponent<Image>();
        var first = background.color;
        Run("wait 4", "click MainMenu.TabToPlay", "wait 2.9");
        Assert.Equal(first, background.color);
        Run("wait 0.2");
        Assert.NotEqual(first, background.color);
    }

    [Theory]
    [InlineData("ThemeThree", 2, "Diamond", 25)]
    [InlineData("ThemeFour", 3, "AccuratePlacement", 60)]
    [InlineData("ThemeFive", 4, "Diamond", 200)]
    [InlineData("ThemeSix", 5, "TotalScore", 100)]
    [InlineData("ThemeSeven", 6, "GameCounter", 4)]
    [InlineData("ThemeEight", 7, "AccuratePlacement", 300)]
    [InlineData("ThemeNine", 8, "GameCounter", 24)]
    [InlineData("ThemeTen", 9, "TotalScore", 1000)]
    public void ThemeUnlocksWhenItsGoalIsMet(string theme, int index, string key, int saved)
    {
        // Same two-start pattern as for birds, one below the goal and one at it; NewSignOnTheme is
        // numbered from the third theme, so theme 2 uses sign 0, and theme unlocks are tallied
        // under Unlock rather than Unlocks.
        Start((key, saved - 1));
        Assert.Equal(0, Pref(theme));
        Assert.False(Shown("UnlockedTheme " + index));

        Fresh();
        Start((key, saved));
        Assert.Equal(1, Pref(theme));
        Assert.True(On("ThemeButton " + index) && !On("LockedThemeButton " + index));
        Assert.True(Shown("UnlockedTheme " + index) && Shown("NewThemeSign") && On("NewSignOnTheme " + (index - 2)));
        Assert.True(Pref("Unlock") > 2);
    }

    [Theory]
    [InlineData("SelectThemeOne", 0)]
    [InlineData("SelectThemeTwo", 1)]
    [InlineData("SelectThemeThree", 2)]
    [InlineData("SelectThemeFour", 3)]
    [InlineData("SelectThemeFive", 4)]
    [InlineData("SelectThemeSix", 5)]
    [InlineData("SelectThemeSeven", 6)]
    [InlineData("SelectThemeEight", 7)]
    [InlineData("SelectThemeNine", 8)]
    [InlineData("SelectThemeTen", 9)]
    public void EachThemeButtonChoosesItsOwnThemeAndClearsItsSign(string button, int index)
    {
        var themes = new[] { "ThemeOne", "ThemeTwo", "ThemeThree", "ThemeFour", "ThemeFive", "ThemeSix", "ThemeSeven", "ThemeEight", "ThemeNine", "ThemeTen" };
        // ActiveThemePanel is saved as index - 1, so the first button runs with -1; afterwards
        // exactly one Theme object may be active, the chosen one.
        Start(themes.Select(t => (t, 1)).Append(("Unlock", 10)).Append(("ActiveThemePanel", index - 1)).ToArray());
        Run("click ImageColor." + button);
        Assert.Equal(new[] { index }, Enumerable.Range(0, 10).Where(i => On("Theme " + i)));
        Assert.True(On("ThemeSelector " + index));
        Assert.Equal(index, Pref("SelectTheme"));
        Assert.DoesNotContain(Get<ImageColor>().ApproxSignsOnThemes, s => s.gameObject.activeSelf);
    }

    [Fact]
    public void ChosenThemeIsUsedAtTheNextStartAndALockedOneRefused()
    {
        Start();
        // With fresh settings ThemeThree is locked, so selecting it must not activate Theme 2,
        // while ThemeTwo can be chosen and survives the reload.
        Run("click ImageColor.SelectThemeThree");
        Assert.False(On("Theme 2"));
        Run("click ImageColor.SelectThemeTwo", "click MainMenu.ToGame", "wait 0.05");
        Assert.True(On("Theme 1") && !On("Theme 0") && On("ThemeSelector 1"));
        // Random themes moves the selector to slot 10, leaves exactly one of the first two themes
        // active, and saves ActiveButtonn as 1.
        Run("click ImageColor.ActiveRandomThemes");
        Assert.True(On("ThemeSelector 10") && On("Theme 0") != On("Theme 1"));
        Assert.Equal(1, Pref("ActiveButtonn"));
    }

    [Fact]
    public void ProgressBarsFillToCountOverGoal()
    {
        // Each bar is count over goal, with GameCounter already raised to 2 by this start: 10
        // diamonds over Coco's 75 gives 0.1333, and 2 games over Rio's 3 gives 0.6667.
        Start(("Diamond", 10), ("TotalScore", 50), ("AccuratePlacement", 30), ("GameCounter", 1));
        float[] expected = { 10 / 25f, 50 / 100f, 10 / 75f, 30 / 100f, 2 / 3f, 10 / 200f, 50 / 1000f, 30 / 300f, 2 / 500f };
        Assert.Equal(expected, Get<PercentageImages>().PercentageImagess.Select(i => i.fillAmount));
    }

    [Fact]
    public void MenuButtonsOpenAndClosePanelsAndStartTheGame()
    {
        Start();
        Run("click MainMenu.Birds", "click MainMenu.ThemePanel");
        Assert.True(Shown("BirdsPanel") && Shown("ThemesScrollView"));
        Run("click MainMenu.BirdsPanelOff", "click MainMenu.SetMainMenuFalse");
        Assert.False(Shown("BirdsPanel") || Shown("ThemesScrollView") || Shown("MenuPanel"));
        Run("click MainMenu.SetMainMenuTrue");
        Assert.True(Shown("MenuPanel"));

        // Before TabToPlay the bird must stay put through 0.2 s of waiting; after it, the bird
        // must have fallen.
        var bird = Obj("Rolly").transform;
        float y = bird.position.y;
        Run("wait 0.2");
        Assert.Equal(y, bird.position.y);
        Run("click MainMenu.TabToPlay", "wait 0.2");
        Assert.True(bird.position.y < y);

        var canvas = Obj("Canvas");
        // ToGame must build a new Canvas, and that second start counts GameCounter up to 2.
        Run("click MainMenu.ToGame", "wait 0.05");
        Assert.NotSame(canvas, Obj("Canvas"));
        Assert.Equal(2, Pref("GameCounter"));
    }

    [Fact]
    public void LinksOpenTheirPagesAndQuitEndsTheGame()
    {
        Start();
        // Opening a link only prints a line, so each page is checked in the log.
        Run("click MainMenu.MoreGames", "click MainMenu.Rate", "click MainMenu.Likeus");
        Assert.Contains("opens https://play.google.com/store/apps/developer?id=Example+Studio", Log);
        Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.bird.stack.jump", Log);
        Assert.Contains("opens https://www.facebook.com/examplestudio", Log);
        Run("click MainMenu.ApplicationQuit");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void BackKeyTwiceWithinTwoSecondsQuits()
    {
        Start();
        // Escape shows the quit message; Space sent 1.92 s later still falls within the two-second
        // window and must end the game.
        Run("key Escape", "wait 0.02");
        Assert.True(Shown("QuitMessage"));
        Run("wait 1.9", "key Space", "wait 0.02");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void QuitMessageGoesAfterTwoRealSecondsOfThePausedMenu()
    {
        Start();
        // After 2.05 s the message is gone, so the next Escape only shows it again and must not
        // quit.
        Run("key Escape", "wait 2.05");
        Assert.False(Shown("QuitMessage"));
        Run("key Escape", "wait 0.02");
        Assert.False(Engine.Quit);
        Assert.True(Shown("QuitMessage"));
    }

    [Fact]
    public void MusicPlaysOnlyWhileSoundIsOn()
    {
        // Setting Sound to 0 while the game runs must be picked up within one 0.02 s step and turn
        // the music source off.
        Start(("Sound", 1));
        var music = Obj("Music").GetComponent<AudioSource>();
        Assert.True(music.enabled);
        PlayerPrefs.SetInt("Sound", 0);
        Run("wait 0.02");
        Assert.False(music.enabled);
    }

    [Fact]
    public void AdsShowAndTheirCountersAreReset()
    {
        // With these counters seeded, the banner and the first interstitial are shown, and both
        // counters are then saved back as 0.
        Start(("adsComing", 4), ("isAds", 1));
        Assert.Contains("[Ads] banner ad.banner shown", Log);
        Assert.Contains("[Ads] interstitial ad.interstitial.1 shown", Log);
        Assert.Equal(0, Pref("adsComing") + Pref("isAds"));
    }

    [Fact]
    public void NoAdsSkipsTheAds()
    {
        // With NOADS set, not a single ad line may be printed.
        Start(("NOADS", 1));
        Assert.DoesNotContain("[Ads]", Log);
    }

    [Theory]
    [InlineData("MainMenu.RemoveADs", "removeads")]
    [InlineData("UnityIAP.Coin5000", "coins5000")]
    [InlineData("UnityIAP.Coin10000", "coins10000")]
    [InlineData("UnityIAP.Coin15000", "coins15000")]
    [InlineData("UnityIAP.Coin20000", "coins20000")]
    [InlineData("UnityIAP.Coin25000", "coins25000")]
    [InlineData("UnityIAP.Coin30000", "coins30000")]
    [InlineData("UnityIAP.Coin40000", "coins40000")]
    [InlineData("UnityIAP.Coin50000", "coins50000")]
    public void StoreAnswersEveryPurchaseUnpaid(string button, string product)
    {
        // With the store set up at start, every product's purchase fails with PaymentDeclined and
        // NOADS stays 0.
        Start();
        Run("click " + button);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'com.example." + product + "', PurchaseFailureReason: PaymentDeclined", Log);
        Assert.Equal(0, Pref("NOADS"));
    }

    [Fact]
    public void RestoreIsNotSupportedOffApple()
    {
        // The platform reports Android, so restoring purchases must be refused.
        Start();
        Run("click UnityIAP.RestorePurchases");
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Log);
    }

    // A store that takes the payment: test code alone hands it to UnityIAP.
    class PayingStore : IStoreController, IExtensionProvider
    {
        /// <summary>
        /// Holds only the remove-ads product; InitiatePurchase calls ProcessPurchase at once, so a
        /// click completes the purchase within the same step.
        /// </summary>
        public ProductCollection products { get; } =
            new ProductCollection(new[] { new Product(new ProductDefinition("com.example.removeads", ProductType.NonConsumable)) });
        public void InitiatePurchase(Product product, string payload) => UnityIAP.Instance.ProcessPurchase(new PurchaseEventArgs(product));
        /// <summary>
        /// No extensions are offered: every request gives the type's default.
        /// </summary>
        public T GetExtension<T>() where T : IStoreExtension => default;
    }

    [Fact]
    public void PaidRemoveAdsSetsNoAdsAndHidesTheBanner()
    {
        Start();
        var store = new PayingStore();
        // Handing this store to OnInitialized replaces the store that the game's start set up.
        UnityIAP.Instance.OnInitialized(store, store);
        Run("click MainMenu.RemoveADs");
        Assert.Equal(1, Pref("NOADS"));
        Assert.Contains("[Ads] banner ad.banner hidden", Log);
        // After the reload the banner must not be shown again, so the log holds exactly one
        // banner-shown line, from the first start.
        Run("click MainMenu.ToGame", "wait 0.05");
        Assert.Single(Log.Split('\n'), l => l.Contains("banner ad.banner shown"));
    }

    [Fact]
    public void PostedScoreReachesTheLeaderboard()
    {
        Start();
        // The posted 42 must appear as a row under the leaderboard heading.
        GPGManager.Instance.postScore(42);
        Run("click MainMenu.Leaderboard");
        Assert.Contains("Score post Success", Log);
        Assert.Contains("leaderboard leaderboard.highscores:", Log);
        Assert.Contains("  42", Log);

        // After sign-out, clicking Leaderboard again must still print the list, giving exactly two
        // rows of 42.
        PlayGamesPlatform.Instance.SignOut();
        Run("click MainMenu.Leaderboard", "wait 0.05");
        Assert.Equal(2, Log.Split('\n').Count(l => l == "  42"));
    }

    [Fact]
    public void ScoreReportBeforeSignInIsRefused()
    {
        Start();
        // Signing out first must make the score post fail.
        PlayGamesPlatform.Instance.SignOut();
        GPGManager.Instance.postScore(5);
        Assert.Contains("Score post Failed", Log);
    }

    [Theory]
    [InlineData(1, "1st")]
    [InlineData(2, "2nd")]
    [InlineData(3, "3rd")]
    [InlineData(4, "4th")]
    [InlineData(5, "5th")]
    [InlineData(6, "6th")]
    [InlineData(7, "7th")]
    [InlineData(8, "8th")]
    [InlineData(9, "9th")]
    [InlineData(10, "10th")]
    public void EachAchievementReportsItsOwnProgress(int number, string ordinal)
    {
        Start();
        // Buttons are named with two digits, so 3 clicks UnlockAchievment03, which must report
        // achievement.3 at 100% and log "3rd achievement Success".
        Run("click GPGManager.UnlockAchievment" + number.ToString("00"), "click GPGManager.ShowAchievement");
        Assert.Contains(ordinal + " achievement Success", Log);
        Assert.Contains("achievement." + number + " 100%", Log);
    }
}

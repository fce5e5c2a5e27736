/*
 * Drives a theme menu and an animated background colour. On start it seeds default PlayerPrefs and
 * shows either a random unlocked theme or the saved choice. It then restores the buttons of themes
 * unlocked earlier and checks saved stats (diamonds, accurate placements, total score, games
 * played) against fixed thresholds to unlock themes three to ten; each unlock raises the "Unlock"
 * counter, opens a pop-up and shows a marker sign. The Select methods switch to an unlocked theme
 * and clear the marker, and Update repaints the background every 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageColor : MonoBehaviour
{
    public Image backgroundImage;
    private Color CurrentColor;
    public Color lerpedColor;
    /// <summary>
    /// Holds the last colour picked by RandomColors, which overwrites it on every call.
    /// </summary>
    public Color32 newColor;
    public Image ApproxSign;
    /// <summary>
    /// One marker per lockable theme: entry 0 belongs to theme three (index 2) and entry 7 to theme
    /// ten (index 9), so theme index k maps to marker k - 2.
    /// </summary>
    public Image[] ApproxSignsOnThemes;
    /// <summary>
    /// Indexed alongside PlayerPrefValueForThemes; the loops in Start and FindUnlockedThemes read
    /// PlayerPrefValueForThemes[o] for each entry here, so this array can hold at most ten entries.
    /// </summary>
    public GameObject[] Themes;
    /// <summary>
    /// Unlocking a theme hides the DisableThemeButtons entry and shows the ActiveThemeButtons entry
    /// at the same index as the theme.
    /// </summary>
    public GameObject[] ActiveThemeButtons;
    public GameObject[] DisableThemeButtons;
    /// <summary>
    /// One selector per theme plus one more at index 10 for random mode, so at least eleven entries
    /// are needed.
    /// </summary>
    public GameObject[] SelectorImages;
    /// <summary>
    /// Rebuilt from PlayerPrefs by Start and FindUnlockedThemes; its length is the saved "Unlock"
    /// count and entries follow theme order.
    /// </summary>
    public GameObject[] unlockedThemes;
    public GameObject ThemesPopUpNotification;
    /// <summary>
    /// Copies of the saved stats loaded in Start; the unlock checks there read PlayerPrefs directly
    /// rather than these fields.
    /// </summary>
    public int GameCount;
    public int TotalScoreCount;
    public int DiamondCount;
    public int AccurateCubePlacement;
    /// <summary>
    /// PlayerPrefs key for each theme index; a stored value of 1 marks that theme as unlocked.
    /// </summary>
    public string[] PlayerPrefValueForThemes = { "ThemeOne", "ThemeTwo", "ThemeThree", "ThemeFour", "ThemeFive", "ThemeSix", "ThemeSeven", "ThemeEight", "ThemeNine", "ThemeTen" };

    /// <summary>
    /// Running number of unlocked themes, loaded from "Unlock" in Start and raised by one in each
    /// ThemeXLocked call before being saved back.
    /// </summary>
    public int count=2;
    /// <summary>
    /// Set once the matching theme is known to be unlocked, either from its saved flag or from a
    /// threshold met in Start; a true flag makes Start skip that theme's threshold check.
    /// </summary>
    public bool IsThemeThree;
    public bool IsThemeFour;
    public bool IsThemeFive;
    public bool IsThemeSix;
    public bool IsThemeSeven;
    public bool IsThemeEight;
    public bool IsThemeNine;
    public bool IsThemeTen;
    public int TotalUnlock;
    public int RandomVal;
   
    private void Start()
    {
        RandomColors(); 
        // Time.time is near zero at startup, so the sine is near 0 and Lerp4 returns roughly its
        // first random colour.
        float lerp = Mathf.Sin(Time.time * 0.25f);
        backgroundImage.color = Lerp4(RandomColors(), RandomColors(), RandomColors(), RandomColors(), lerp);


        // Seed first-run defaults: themes one and two start unlocked, so "Unlock" starts at 2 to
        // match, no marker panel is active, and random mode is on.
        if (!PlayerPrefs.HasKey("Unlock"))
        {
            PlayerPrefs.SetInt("Unlock", 2);
        }
        if (!PlayerPrefs.HasKey("ThemeOne"))
        {
            PlayerPrefs.SetInt("ThemeOne", 1);
        }
        if (!PlayerPrefs.HasKey("ThemeTwo"))
        {
            PlayerPrefs.SetInt("ThemeTwo", 1);
        }
        if (!PlayerPrefs.HasKey("ActiveThemePanel"))
        {
            PlayerPrefs.SetInt("ActiveThemePanel", 0);
        }
        if (!PlayerPrefs.HasKey("ActiveButtonn"))
        {
            PlayerPrefs.SetInt("ActiveButtonn", 1);
        }

        // count must be loaded before any ThemeXLocked call below, since each one increments it
        // and writes it back.
        count = PlayerPrefs.GetInt("Unlock");


        // ActiveButtonn holds 1 in random mode, written by ActiveRandomThemes, and 0 after
        // SetDesiredTheme; it decides which theme appears at launch.
        if (PlayerPrefs.GetInt("ActiveButtonn") == 1)
        {
            ActiveRandomThemes();
        }
        else
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so without a saved choice this shows
            // theme index 0.
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
        }
     
        // The saved choice is seeded only after the branch above has read it; the theme is shown
        // here only outside random mode.
        if (!PlayerPrefs.HasKey("SelectTheme"))
        {
            PlayerPrefs.SetInt("SelectTheme", 0);
            if (PlayerPrefs.GetInt("ActiveButtonn") != 1)
                Themes[PlayerPrefs.GetInt("SelectTheme")].SetActive(true);
        }


        // Restore themes unlocked in earlier sessions: each saved flag swaps that theme's button
        // pair and sets its Is flag so the threshold checks below skip it.
        if (PlayerPrefs.GetInt("ThemeThree") == 1)
        {
            DisableThemeButtons[2].SetActive(false);
            ActiveThemeButtons[2].SetActive(true);
            IsThemeThree = true;

        }
        if (PlayerPrefs.GetInt("ThemeFour") == 1)
        {
            DisableThemeButtons[3].SetActive(false);
            ActiveThemeButtons[3].SetActive(true);
            IsThemeFour = true;
        }
        if (PlayerPrefs.GetInt("ThemeFive") == 1)
        {
            DisableThemeButtons[4].SetActive(false);
            ActiveThemeButtons[4].SetActive(true);
            IsThemeFive = true;
        }
        if (PlayerPrefs.GetInt("ThemeSix") == 1)
        {
            DisableThemeButtons[5].SetActive(false);
            ActiveThemeButtons[5].SetActive(true);
            IsThemeSix = true;
        }
        if (PlayerPrefs.GetInt("ThemeSeven") == 1)
        {
            DisableThemeButtons[6].SetActive(false);
            ActiveThemeButtons[6].SetActive(true);
            IsThemeSeven = true;
        }
        if (PlayerPrefs.GetInt("ThemeEight") == 1)
        {
            DisableThemeButtons[7].SetActive(false);
            ActiveThemeButtons[7].SetActive(true);
            IsThemeEight = true;
        }
        if (PlayerPrefs.GetInt("ThemeNine") == 1)
        {
            DisableThemeButtons[8].SetActive(false);
            ActiveThemeButtons[8].SetActive(true);
            IsThemeNine = true;
        }
        if (PlayerPrefs.GetInt("ThemeTen") == 1)
        {
            DisableThemeButtons[9].SetActive(false);
            ActiveThemeButtons[9].SetActive(true);
            IsThemeTen = true;
        }


        // Filled with every theme whose flag is 1; themes unlocked by the threshold checks below
        // join it only when FindUnlockedThemes runs again.
        unlockedThemes = new GameObject[PlayerPrefs.GetInt("Unlock")];

        int iterator = 0;
        for (int o = 0; o < Themes.Length; o++)
        {
            if (PlayerPrefs.GetInt(PlayerPrefValueForThemes[o]) == 1)
            {
                unlockedThemes[iterator] = Themes[o];
                iterator++;
            }
        }

        TotalScoreCount = PlayerPrefs.GetInt("TotalScore");
        DiamondCount = PlayerPrefs.GetInt("Diamond");
        AccurateCubePlacement = PlayerPrefs.GetInt("AccuratePlacement");
        GameCount = PlayerPrefs.GetInt("GameCounter");
        // Thresholds: diamonds 25 and 200 for themes three and five, accurate placements 60 and
        // 300 for four and eight, total score 100 and 1000 for six and ten, games played 5 and 25
        // for seven and nine. For example, 210 saved diamonds on a fresh save unlock both three
        // and five in this one pass, taking count from 2 to 4, and the marker of the later one is
        // left showing.
        if (!IsThemeThree)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 25)
            {
                IsThemeThree = true;
                ThemeThreeLocked();
            }
        }
        if (!IsThemeFour)
        {
            if (PlayerPrefs.GetInt("AccuratePlacement") >= 60)
            {
                IsThemeFour = true;
                ThemeFourLocked();
            }
        }
        if (!IsThemeFive)
        {
            if (PlayerPrefs.GetInt("Diamond") >= 200)
            {
                IsThemeFive = true;
                ThemeFiveLocked();
            }
        }
        if (!IsThemeSix)
        {
            if (PlayerPrefs.GetInt("TotalScore") >= 100)
            {
                IsThemeSix = true;
                ThemeSixLocked();
            }
        }
        if (!IsThemeSeven)
        {
            if (PlayerPrefs.GetInt("GameCounter") >= 5)
            {
                IsThemeSeven = true;
                ThemeSevenLocked();
            }
        }
        if (!IsThemeEight)
        {
            if (PlayerPrefs.GetInt("AccuratePlacement") >= 300)
            {
                IsThemeEight = true;
                ThemeEightLocked();
            }
        }
        if (!IsThemeNine)
        {
            if (PlayerPrefs.GetInt("GameCounter") >= 25)
            {
                IsThemeNine = true;
                ThemeNineLocked();
            }
        }
        if (!IsThemeTen)
        {
            if (PlayerPrefs.GetInt("TotalScore") >= 1000)
            {
                IsThemeTen = true;
                ThemeTenLocked();
            }
        }

        // Approxi stays 1 after an unlock until a Select method clears it, so the general marker
        // survives restarts.
        if (PlayerPrefs.GetInt("Approxi") == 1)
        {
            ApproxSign.gameObject.SetActive(true);
        }
        // ActiveThemePanel stores the marker position plus one, with 0 meaning none; for example
        // 3, written when theme five unlocks, shows ApproxSignsOnThemes[2].
        if(PlayerPrefs.GetInt("ActiveThemePanel") >= 1)
        {
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so colorvalue lies in 0 to 7 and
    /// one of the eight branches always runs; each Color is converted to Color32 when stored.
    /// </summary>
    public Color32 RandomColors()
    {
        int colorvalue = Random.Range(0, 8);
        if (colorvalue == 0)
        {
            newColor = Color.red;
        }
        else if (colorvalue == 1)
        {
            newColor = Color.yellow;
        }
        else if (colorvalue == 2)
        {
            newColor = Color.green;
        }
        else if (colorvalue == 3)
        {
            newColor = Color.gray;
        }
        else if (colorvalue == 4)
        {
            newColor = Color.blue;
        }
        else if (colorvalue == 5)
        {
            newColor = Color.magenta;
        }
        else if (colorvalue == 6)
        {
            newColor = Color.cyan;
        }
        else if (colorvalue == 7)
        {
            newColor = Color.white;
        }
        return newColor;
    }

    /// <summary>
    /// Seconds left until the next background repaint; delay is the value the countdown restarts
    /// from.
    /// </summary>
    float timer = 3f;
    float delay = 3f;

    /// <summary>
    /// Counts the timer down by frame time and, once it reaches zero, resets it and blends four
    /// fresh random colours, so the background changes about every 3 seconds rather than every
    /// frame.
    /// </summary>
    private void Update()
    {

        timer -= Time.deltaTime;
        if (timer <= 0.0f)
        {
            timer = delay;
            float lerp = Mathf.Sin(Time.time * 0.25f);
            backgroundImage.color = Lerp4(RandomColors(), RandomColors(), RandomColors(), RandomColors(), lerp);
        }
    }
    /// <summary>
    /// Splits t into three bands, each blending one pair of the four colours. Color.Lerp clamps its
    /// factor to 0..1, so the negative half of the sine from the callers yields a. Example: t = 0.5
    /// falls in the middle band, (0.5 - 0.33) / 0.33 ≈ 0.52 of the way from b to c; t = 1 falls in
    /// the last band, (1 - 0.66) / 0.66 ≈ 0.52 from c to d.
    /// </summary>
    Color32 Lerp4(Color32 a, Color32 b, Color32 c, Color32 d, float t)
    {
        if (t < 0.33f)
            return Color.Lerp(a, b, t / 0.33f);
        else if (t < 0.66f)
            return Color.Lerp(b, c, (t - 0.33f) / 0.33f);
        else
            return Color.Lerp(c, d, (t - 0.66f) / 0.66f);
    }


    /// <summary>
    /// SetDesiredTheme and ActiveRandomThemes call this before showing the one theme they pick.
    /// </summary>
    public void RemoveAllThemes()
    {
        for (int i = 0; i < Themes.Length; i++)
        {
            Themes[i].SetActive(false);
        }
    }

    /// <summary>
    /// Also hides the random-mode selector at index 10, so only the selector activated next stays
    /// visible.
    /// </summary>
    public void RemoveAllSelectors()
    {
        for (int j = 0; j < SelectorImages.Length; j++)
        {
            SelectorImages[j].SetActive(false);
        }
    }
    /// <summary>
    /// Shows theme k with its selector and leaves random mode by saving ActiveButtonn = 0, so the
    /// next Start reopens the saved SelectTheme; k must be valid for both Themes and
    /// SelectorImages.
    /// </summary>
    public void SetDesiredTheme(int k)
    {
        PlayerPrefs.SetInt("ActiveButtonn", 0);
        RemoveAllThemes();
        RemoveAllSelectors();
        SelectorImages[k].SetActive(true);
        Themes[k].SetActive(true);
    }
    /// <summary>
    /// The ThemeXLocked methods pass the theme's own index here.
    /// </summary>
    public void SwitchThemebuttons(int h)
    {
        DisableThemeButtons[h].SetActive(false);
        ActiveThemeButtons[h].SetActive(true);

    }

    /// <summary>
    /// Example: with themes one, two and four flagged and Unlock = 3, this holds Themes[0],
    /// Themes[1], Themes[3].
    /// </summary>
    public void FindUnlockedThemes()
    {
        unlockedThemes = new GameObject[PlayerPrefs.GetInt("Unlock")];

        int iterator = 0;
        for (int o = 0; o < Themes.Length; o++)
        {
            if (PlayerPrefs.GetInt(PlayerPrefValueForThemes[o]) == 1)
            {
                unlockedThemes[iterator] = Themes[o];
                iterator++;
            }
        }
    }

    /// <summary>
    /// Each pass hides entry q and re-shows entry index, so after the loop only the marker at index
    /// is visible; index must lie inside the array.
    /// </summary>
    public void ShowApproxSign(int index)
    {
        for (int q = 0; q < ApproxSignsOnThemes.Length; q++)
        {
            ApproxSignsOnThemes[q].gameObject.SetActive(false);
            ApproxSignsOnThemes[index].gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Turns on random mode: saves ActiveButtonn = 1, marks the random selector, refreshes
    /// unlockedThemes so themes unlocked this session are included, and shows one of them chosen
    /// uniformly, since Random.Range excludes the upper bound.
    /// </summary>
    public void ActiveRandomThemes()
    {
        PlayerPrefs.SetInt("ActiveButtonn", 1);
        RemoveAllSelectors();
        SelectorImages[10].SetActive(true);
        FindUnlockedThemes();
        int randomi = Random.Range(0, unlockedThemes.Length);
        RemoveAllThemes();
        unlockedThemes[randomi].SetActive(true);
    }
    /// <summary>
    /// Themes one and two need no unlock check because Start seeds both flags to 1.
    /// </summary>
    public void SelectThemeOne()
    {
        PlayerPrefs.SetInt("SelectTheme", 0);
        SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
    }
    public void SelectThemeTwo()
    {
        PlayerPrefs.SetInt("SelectTheme", 1);
        SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));

    }
    /// <summary>
    /// Acts only once theme three is unlocked: saves index 2, shows it, and clears both the general
    /// marker and this theme's marker along with their saved flags.
    /// </summary>
    public void SelectThemeThree()
    {
        if (PlayerPrefs.GetInt("ThemeThree") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 2);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[0].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// PlayerPrefs "ThemePanel" is written first whether or not IsThemeThree is set. When it is,
    /// count and "Unlock" rise by one, the flag is saved, the button pair swaps, the pop-up opens
    /// through an UnlockThemeNotification found in the scene, and ActiveThemePanel = 1 makes
    /// ShowApproxSign reveal marker 0.
    /// </summary>
    public void ThemeThreeLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 2);

        if (IsThemeThree)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeThree", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 1);
            SwitchThemebuttons(2);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }

    }


    /// <summary>
    /// Same steps as SelectThemeThree for index 3, clearing marker 1.
    /// </summary>
    public void SelectThemeFour()
    {
        if (PlayerPrefs.GetInt("ThemeFour") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 3);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[1].gameObject.SetActive(false);

        }
    }

    /// <summary>
    /// Same steps as ThemeThreeLocked for index 3, with ActiveThemePanel 2 revealing marker 1.
    /// </summary>
    public void ThemeFourLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 3);

        if (IsThemeFour)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeFour", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 2);
            SwitchThemebuttons(3);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }

    }


    /// <summary>
    /// Same steps as SelectThemeThree for index 4, clearing marker 2.
    /// </summary>
    public void SelectThemeFive()
    {
        if (PlayerPrefs.GetInt("ThemeFive") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 4);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[2].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as ThemeThreeLocked for index 4, with ActiveThemePanel 3 revealing marker 2.
    /// </summary>
    public void ThemeFiveLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 4);

        if (IsThemeFive)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeFive", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 3);
            SwitchThemebuttons(4);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }
    /// <summary>
    /// Same steps as SelectThemeThree for index 5, clearing marker 3.
    /// </summary>
    public void SelectThemeSix()
    {
        if (PlayerPrefs.GetInt("ThemeSix") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 5);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[3].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as ThemeThreeLocked for index 5, with ActiveThemePanel 4 revealing marker 3.
    /// </summary>
    public void ThemeSixLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 5);

        if (IsThemeSix)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeSix", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 4);
            SwitchThemebuttons(5);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }

    /// <summary>
    /// Same steps as SelectThemeThree for index 6, clearing marker 4.
    /// </summary>
    public void SelectThemeSeven()
    {
        if (PlayerPrefs.GetInt("ThemeSeven") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 6);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[4].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as ThemeThreeLocked for index 6, with ActiveThemePanel 5 revealing marker 4.
    /// </summary>
    public void ThemeSevenLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 6);

        if (IsThemeSeven)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeSeven", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 5);
            SwitchThemebuttons(6);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }
    /// <summary>
    /// Same steps as SelectThemeThree for index 7, clearing marker 5.
    /// </summary>
    public void SelectThemeEight()
    {
        if (PlayerPrefs.GetInt("ThemeEight") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 7);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[5].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Same steps as ThemeThreeLocked for index 7, with ActiveThemePanel 6 revealing marker 5.
    /// </summary>
    public void ThemeEightLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 7);

        if (IsThemeEight)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeEight", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 6);
            SwitchThemebuttons(7);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }

    /// <summary>
    /// Same steps as SelectThemeThree for index 8, clearing marker 6.
    /// </summary>
    public void SelectThemeNine()
    {
        if (PlayerPrefs.GetInt("ThemeNine") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 8);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[6].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as ThemeThreeLocked for index 8, with ActiveThemePanel 7 revealing marker 6.
    /// </summary>
    public void ThemeNineLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 8);
        if (IsThemeNine)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeNine", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 7);
            SwitchThemebuttons(8);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }

    /// <summary>
    /// Same steps as SelectThemeThree for index 9, clearing marker 7.
    /// </summary>
    public void SelectThemeTen()
    {
        if (PlayerPrefs.GetInt("ThemeTen") == 1)
        {
            PlayerPrefs.SetInt("SelectTheme", 9);
            SetDesiredTheme(PlayerPrefs.GetInt("SelectTheme"));
            PlayerPrefs.SetInt("Approxi", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActiveThemePanel", 0);

            ApproxSignsOnThemes[7].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as ThemeThreeLocked for index 9; ActiveThemePanel 8 reveals marker 7, so
    /// ApproxSignsOnThemes needs eight entries.
    /// </summary>
    public void ThemeTenLocked()
    {
        PlayerPrefs.SetInt("ThemePanel", 9);

        if (IsThemeTen)
        {
            count++;
            PlayerPrefs.SetInt("Unlock", count);
            PlayerPrefs.SetInt("ThemeTen", 1);
            PlayerPrefs.SetInt("ActiveThemePanel", 8);
            SwitchThemebuttons(9);
            ThemesPopUpNotification.SetActive(true);
            FindObjectOfType<UnlockThemeNotification>().ActiveThemepanel();
            PlayerPrefs.SetInt("Approxi", 1);
            ApproxSign.gameObject.SetActive(true);
            ShowApproxSign(PlayerPrefs.GetInt("ActiveThemePanel") - 1);
        }
    }
}

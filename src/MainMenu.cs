/*
 * Runs the main menu: Start seeds missing PlayerPrefs keys, shows either a random unlocked bird or
 * the last one picked, and hands it to TheStack as its player. Each bird's unlock state is a
 * PlayerPrefs key named in PlayerPrefValueForBird, and 1 means unlocked. Start then checks saved
 * diamonds, scores, accurate placements and game count against fixed thresholds. Each threshold
 * met by a still-locked bird calls that bird's Locked method, which saves the unlock, raises the
 * "Unlocks" count and shows a pop-up and a new-bird marker. The Active methods select an unlocked
 * bird and clear that marker; the other methods open panels, quit or call outside services.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Text scoreText;

    public Text DiamondText;
    public Image DiamondImage;
    /// <summary>
    /// Shown while the saved "Approx" flag is 1, that is after an unlock and until an unlocked bird
    /// other than Rolly is picked.
    /// </summary>
    public Image ApproxSign;
    /// <summary>
    /// One marker for each bird from Skittles to Jy: bird number n uses entry n - 1, so at least
    /// nine entries are needed.
    /// </summary>
    public Image[] ApproxSignOnBirds;
    /// <summary>
    /// The four counts are cached copies of saved totals, refreshed in Start after the game count
    /// is incremented.
    /// </summary>
    public int GameCount, TotalScoreCount, DiamondCount, AccurateCubePlacement, TotalUnlocked, RandomValue;

    /// <summary>
    /// Mirrors the saved "Unlocks" count: Start loads it, each Locked method increments it and
    /// writes it back, and RollyActive writes it back unchanged.
    /// </summary>
    public int counter = 1;
    /// <summary>
    /// All four arrays are indexed by bird number, 0 (Rolly) to 9 (Jy), matching
    /// PlayerPrefValueForBird. The button arrays only use 1 to 9, and BirdsSelectorImages also
    /// needs entry 10 for the random-mode selector.
    /// </summary>
    public GameObject[] OurBirds, ActiveBirdsButton, DisableBirdsButton, BirdsSelectorImages;

    /// <summary>
    /// Holds the unlocked birds in OurBirds order, rebuilt from PlayerPrefs. Its length is the
    /// saved "Unlocks" count, so that count has to match the number of birds whose key is 1.
    /// </summary>
    public GameObject[] unlockedBirds;
    public GameObject MenuPanel, BirdsPanel, ThemesScrollView, UnlockedNotificationPopUp;

    /// <summary>
    /// Key names for birds 0 to 9. A key that was never saved reads as 0 through GetInt, so every
    /// bird but Rolly starts locked.
    /// </summary>
    public string[] PlayerPrefValueForBird = new string[10]
        { "Rolly", "Skittles", "Harley", "Coco", "Charlie", "Rio", "Max", "Polito", "Pepper", "Jy"} ;

    /// <summary>
    /// Set in Start from the saved keys, so birds unlocked in earlier sessions skip their threshold
    /// checks and each unlock fires only once.
    /// </summary>
    public bool IsSkittles, IsHarley, IsCoco, IsCharlie, IsRio, IsMax, IsPolito, IsPepper, IsJy;


    void Start()
    {
        
        // A missing "score" key reads as 0.
        scoreText.text = string.Empty + PlayerPrefs.GetInt("score");

        // Each missing key gets a default so later reads and increments start from a known value;
        // keys that already exist in a save are left as they are.
        if (!PlayerPrefs.HasKey("UnlockIndex"))
        {
            PlayerPrefs.SetInt("UnlockIndex", 0);
        }

        //setting the first bird active from start
        if (!PlayerPrefs.HasKey("Rolly"))
        {
            //1 shows that its active
            PlayerPrefs.SetInt("Rolly", 1);
        }


        if (!PlayerPrefs.HasKey("Diamond"))
        {
            PlayerPrefs.SetInt("Diamond", 0);
        }

        if (!PlayerPrefs.HasKey("GameCounter"))
        {
            PlayerPrefs.SetInt("GameCounter", 0);
        }

        if (!PlayerPrefs.HasKey("TotalScore"))
        {
            PlayerPrefs.SetInt("TotalScore", 0);
        }

        if (!PlayerPrefs.HasKey("AccuratePlacement"))
        {
            PlayerPrefs.SetInt("AccuratePlacement", 0);
        }

        // "Unlocks" starts at 1 because Rolly, bird 0, is unlocked from the first run.
        if (!PlayerPrefs.HasKey("Unlocks"))
        {
            PlayerPrefs.SetInt("Unlocks", 1);
        }

        if (!PlayerPrefs.HasKey("ActivePanel"))
        {
            PlayerPrefs.SetInt("ActivePanel", 0);
        }

        // ActiveButton 1 means random mode and 0 means the bird stored in "UnlockIndex"; a fresh
        // install starts in random mode.
        if (!PlayerPrefs.HasKey("ActiveButton"))
        {
            PlayerPrefs.SetInt("ActiveButton", 1);
        }


        //Setting all the Birds deactive each time when application open
        for (int i = 0; i < OurBirds.Length; i++)
        {
            // Hides every bird so that only the one chosen below ends up visible.
            OurBirds[i].SetActive(false);
        }

        // Loaded before any Locked method below increments it.
        counter = PlayerPrefs.GetInt("Unlocks");

        // Random mode calls ActiveRandomBirds, which rebuilds unlockedBirds; otherwise the stored
        // index selects the bird directly.
        if (PlayerPrefs.GetInt("ActiveButton") == 1)
        {
            ActiveRandomBirds();
        }
        else
        {
            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));
        }


        // Birds unlocked in earlier sessions get their enabled button and their flag restored
        // here; Rolly, index 0, has no such check.
        if (PlayerPrefs.GetInt("Skittles") == 1)
        {
            DisableBirdsButton[1].SetActive(false);
            ActiveBirdsButton[1].SetActive(true);
            IsSkittles = true;

        }
        if (PlayerPrefs.GetInt("Harley") == 1)
        {
            DisableBirdsButton[2].SetActive(false);
            ActiveBirdsButton[2].SetActive(true);
            IsHarley = true;
        }
        if (PlayerPrefs.GetInt("Coco") == 1)
        {
            DisableBirdsButton[3].SetActive(false);
            ActiveBirdsButton[3].SetActive(true);
            IsCoco = true;
        }
        if (PlayerPrefs.GetInt("Charlie") == 1)
        {
            DisableBirdsButton[4].SetActive(false);
            ActiveBirdsButton[4].SetActive(true);
            IsCharlie = true;
        }
        if (PlayerPrefs.GetInt("Rio") == 1)
        {
            DisableBirdsButton[5].SetActive(false);
            ActiveBirdsButton[5].SetActive(true);
            IsRio = true;
        }
        if (PlayerPrefs.GetInt("Max") == 1)
        {
            DisableBirdsButton[6].SetActive(false);
            ActiveBirdsButton[6].SetActive(true);
            IsMax = true;
        }
        if (PlayerPrefs.GetInt("Polito") == 1)
        {
            DisableBirdsButton[7].SetActive(false);
            ActiveBirdsButton[7].SetActive(true);
            IsPolito = true;
        }
        if (PlayerPrefs.GetInt("Pepper") == 1)
        {
            DisableBirdsButton[8].SetActive(false);
            ActiveBirdsButton[8].SetActive(true);
            IsPepper = true;
        }
        if (PlayerPrefs.GetInt("Jy") == 1)
        {
            DisableBirdsButton[9].SetActive(false);
            ActiveBirdsButton[9].SetActive(true);
            IsJy = true;
        }

        DiamondText.text = string.Empty + PlayerPrefs.GetInt("Diamond");
        
        //counter increment in your total games
        PlayerPrefs.SetInt("GameCounter", PlayerPrefs.GetInt("GameCounter") + 1);


        // Read after GameCounter is incremented, so GameCount includes the current run.
        TotalScoreCount = PlayerPrefs.GetInt("TotalScore");
        DiamondCount = PlayerPrefs.GetInt("Diamond");
        AccurateCubePlacement = PlayerPrefs.GetInt("AccuratePlacement");
        GameCount = PlayerPrefs.GetInt("GameCounter");


        //creating an array of birds that are unlocked
        //if PlayerPrefs.GetInt("Unlocks") is an Int representing the number of birds unlocked

        unlockedBirds = new GameObject[PlayerPrefs.GetInt("Unlocks")];


        // Same fill as FindUnlockedBirds: with Unlocks 3 and Rolly, Harley and Rio saved as 1, the
        // array becomes OurBirds[0], [2] and [5]. Birds unlocked by the checks below are not in it
        // until it is rebuilt.
        int k = 0;  
        for (int i = 0; i < OurBirds.Length; i++)
        {
            if (PlayerPrefs.GetInt(PlayerPrefValueForBird[i]) == 1)
            {
                Debug.Log("ccccccccc");
                
                unlockedBirds[k] = OurBirds[i];
                k++;
            }
        }


        // Each flag is set before its Locked method runs, because those methods only act when the
        // flag is true. Several birds can unlock in one run, and each one overwrites ActivePanel,
        // so the marker left showing belongs to the last one unlocked.
        if (!IsSkittles && PlayerPrefs.GetInt("Diamond") >= 25)
        {
            IsSkittles = true;
            SkittleLocked();
        }

        if (!IsHarley && PlayerPrefs.GetInt("TotalScore") >= 100)
        {
            IsHarley = true;
            HarleyLocked();
        }

        if (!IsCoco && PlayerPrefs.GetInt("Diamond") >= 75)
        {
            IsCoco = true;
            CocoLocked();
        }

        if (!IsCharlie && PlayerPrefs.GetInt("AccuratePlacement") >= 100)
        {
            IsCharlie = true;
            CharlieLocked();
        }

        // With a fresh save, and with no other writer of that key, GameCounter reads 1, 2 and 3 on
        // the first three runs of Start, so Rio unlocks on the third.
        if (!IsRio && PlayerPrefs.GetInt("GameCounter") >= 3)
        {
            IsRio = true;
            RioLocked();
        }

        if (!IsMax && PlayerPrefs.GetInt("Diamond") >= 200)
        {
            IsMax = true;
            MaxLocked();
        }

        if (!IsPolito && PlayerPrefs.GetInt("TotalScore") >= 1000)
        {
            IsPolito = true;
            PolitoLocked();
        }
        if (!IsPepper && PlayerPrefs.GetInt("AccuratePlacement") >= 300)
        {
            IsPepper = true;
            PepperLocked();
        }

        if (!IsJy && PlayerPrefs.GetInt("GameCounter") >= 500)
        {
            IsJy = true;
            JyLocked();
        }


        // Restores the general new-bird sign that a Locked method saved in an earlier session.
        if (PlayerPrefs.GetInt("Approx") == 1)
        {
            ApproxSign.gameObject.SetActive(true);
        }


        // ActivePanel holds the number of the last unlocked bird, or 0 when none is pending. The
        // marker index is one less: for example, 2 (Harley) shows ApproxSignOnBirds[1].
        if (PlayerPrefs.GetInt("ActivePanel") >= 1)
        {
            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    //Load the game
    public void ToGame()
    {
        print("i m in");
        // Loads the scene by name, so "Stack" has to be in the build's scene list.
        SceneManager.LoadScene(
            "Stack");
    }


    //functions for removing all of birds
    public void RemoveAllBirds()
    {
        for (int i = 0; i < OurBirds.Length; i++)
        {
            OurBirds[i].SetActive(false);

        }
    }

    public void RemoveAllSelectors()
    {
        for (int i = 0; i < BirdsSelectorImages.Length; i++)
        {
            BirdsSelectorImages[i].SetActive(false);

        }
    }

    /// <summary>
    /// After the loop only the marker at index is shown. The index must be within the array
    /// whenever the array is not empty.
    /// </summary>
    public void ShowApproxSign(int index)
    {
        for (int i = 0; i < ApproxSignOnBirds.Length; i++)
        {
            ApproxSignOnBirds[i].gameObject.SetActive(false);

            ApproxSignOnBirds[index].gameObject.SetActive(true);

        }


    }

    //this function sets the birds that we want when opening our application
    public void SetDesiredBird(int birdIndex)
    {
        // Switches to fixed-bird mode, so the next Start restores the bird in UnlockIndex instead
        // of choosing one at random.
        PlayerPrefs.SetInt("ActiveButton", 0);

        RemoveAllBirds();

        RemoveAllSelectors();

        // birdIndex indexes both arrays in the same bird order. This method does not check whether
        // that bird is unlocked; the Active methods check the unlock key before calling it.
        BirdsSelectorImages[birdIndex].SetActive(true);
        
        OurBirds[birdIndex].SetActive(true);
       
        // Passes the shown bird to the first active TheStack found in the scene as its player.
        FindObjectOfType<TheStack>().player = OurBirds[birdIndex];
    }

    /// <summary>
    /// Shows the enabled button for bird h in place of its locked one.
    /// </summary>
    public void Switchbuttons(int h)
    {
        DisableBirdsButton[h].SetActive(false);
        ActiveBirdsButton[h].SetActive(true);
    }
    /// <summary>
    /// Sizes the array from the saved "Unlocks" count and fills it with every bird whose key is 1,
    /// in OurBirds order. OurBirds can have at most as many entries as PlayerPrefValueForBird has
    /// names.
    /// </summary>
    public void FindUnlockedBirds()
    {
        unlockedBirds = new GameObject[PlayerPrefs.GetInt("Unlocks")];


        // loops through the unlocked birds using the playerpref string to get the condition checkers
        int k = 0;
        for (int i = 0; i < OurBirds.Length; i++)
        {
            if (PlayerPrefs.GetInt(PlayerPrefValueForBird[i]) == 1)
            {
                unlockedBirds[k] = OurBirds[i];
                k++;
            }
        }
    }

    /// <summary>
    /// Turns on random mode, marks its selector, and shows one unlocked bird, chosen at random, as
    /// the player.
    /// </summary>
    public void ActiveRandomBirds()
    {
        //playerpref is set to either 0 or 1
        PlayerPrefs.SetInt("ActiveButton", 1);

        //re creating our bird list
        RemoveAllSelectors();

        // Entry 10 follows the ten bird selectors and marks random mode.
        BirdsSelectorImages[10].SetActive(true);

        FindUnlockedBirds();

        // The int overload of Random.Range excludes its upper bound, so j runs from 0 to Length -
        // 1; with only Rolly unlocked, j is always 0.
        int j = UnityEngine.Random.Range(0, unlockedBirds.Length);



        RemoveAllBirds();

        unlockedBirds[j].SetActive(true);

        FindObjectOfType<TheStack>().player = unlockedBirds[j];
    }

    /// <summary>
    /// Rolly needs no unlock check. This method also writes the in-memory counter to "Unlocks" and
    /// keeps the "Rolly" key at 1.
    /// </summary>
    public void RollyActive()
    {
        PlayerPrefs.SetInt("UnlockIndex", 0);

        PlayerPrefs.SetInt("Unlocks", counter);

        SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

        PlayerPrefs.SetInt("Rolly", 1);
    }


    /// <summary>
    /// Acts only if Skittles is unlocked. Picking the bird clears the general new-bird sign, sets
    /// ActivePanel to 0 so Start shows no marker, and hides this bird's marker, entry 0.
    /// </summary>
    public void SkittlesActive()
    {


        if (PlayerPrefs.GetInt("Skittles") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 1);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);

            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[0].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Called from Start once Skittles reaches its threshold, with IsSkittles already set.
    /// </summary>
    public void SkittleLocked()
    {
        // The "Panel" key is written with this bird's number whether or not the unlock happens.
        PlayerPrefs.SetInt("Panel", 1);

        if (IsSkittles == true)
        {
            PlayerPrefs.SetInt("Skittles", 1);

            PlayerPrefs.SetInt("ActivePanel", 1);

            // counter and the "Unlocks" key rise together, so unlockedBirds has room for the new
            // bird the next time it is rebuilt.
            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(1);
            // The pop-up is activated before the search below. FindObjectOfType skips inactive
            // objects, so this order matters if UnlockBirdNotification sits on the pop-up.
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);


            // ActivePanel was just set to 1, so this shows marker 0, the one Skittles uses.
            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Harley: bird 2, marker entry 1.
    /// </summary>
    public void HarleyActive()
    {
        if (PlayerPrefs.GetInt("Harley") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 2);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);

            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[1].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Harley, bird 2; ActivePanel 2 leads to marker entry 1.
    /// </summary>
    public void HarleyLocked()
    {
        PlayerPrefs.SetInt("Panel", 2);

            if (IsHarley == true)
        {
            PlayerPrefs.SetInt("Harley", 1);

            PlayerPrefs.SetInt("ActivePanel", 2);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(2);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Coco: bird 3, marker entry 2.
    /// </summary>
    public void CocoActive()
    {
        if (PlayerPrefs.GetInt("Coco") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 3);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[2].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Coco, bird 3; ActivePanel 3 leads to marker entry 2.
    /// </summary>
    public void CocoLocked()
    {
        PlayerPrefs.SetInt("Panel", 3);

        if (IsCoco == true)
        {
            PlayerPrefs.SetInt("Coco", 1);

            PlayerPrefs.SetInt("ActivePanel", 3);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(3);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Charlie: bird 4, marker entry 3.
    /// </summary>
    public void CharlieActive()
    {
        if (PlayerPrefs.GetInt("Charlie") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 4);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[3].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Charlie, bird 4; ActivePanel 4 leads to marker entry 3.
    /// </summary>
    public void CharlieLocked()
    {
        PlayerPrefs.SetInt("Panel", 4);

        if (IsCharlie == true)
        {
            PlayerPrefs.SetInt("Charlie", 1);

            PlayerPrefs.SetInt("ActivePanel", 4);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(4);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Rio: bird 5, marker entry 4.
    /// </summary>
    public void RioActive()
    {
        if (PlayerPrefs.GetInt("Rio") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 5);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[4].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Rio, bird 5; ActivePanel 5 leads to marker entry 4.
    /// </summary>
    public void RioLocked()
    {
        PlayerPrefs.SetInt("Panel", 5);

        if (IsRio == true)
        {
            PlayerPrefs.SetInt("Rio", 1);

            PlayerPrefs.SetInt("ActivePanel", 5);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(5);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Max: bird 6, marker entry 5.
    /// </summary>
    public void MaxActive()
    {
        if (PlayerPrefs.GetInt("Max") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 6);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[5].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Max, bird 6; ActivePanel 6 leads to marker entry 5.
    /// </summary>
    public void MaxLocked()
    {
        PlayerPrefs.SetInt("Panel", 6);

        if (IsMax == true)
        {
            PlayerPrefs.SetInt("Max", 1);

            PlayerPrefs.SetInt("ActivePanel", 6);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(6);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }


    /// <summary>
    /// Same steps as SkittlesActive, for Polito: bird 7, marker entry 6.
    /// </summary>
    public void PolitoActive()
    {
        if (PlayerPrefs.GetInt("Polito") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 7);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[6].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Polito, bird 7; ActivePanel 7 leads to marker entry 6.
    /// </summary>
    public void PolitoLocked()
    {
        PlayerPrefs.SetInt("Panel", 7);

        if (IsPolito == true)
        {
            PlayerPrefs.SetInt("Polito", 1);

            PlayerPrefs.SetInt("ActivePanel", 7);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(7);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }

    /// <summary>
    /// Same steps as SkittlesActive, for Pepper: bird 8, marker entry 7.
    /// </summary>
    public void PepperActive()
    {
        if (PlayerPrefs.GetInt("Pepper") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 8);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[7].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Pepper, bird 8; ActivePanel 8 leads to marker entry 7.
    /// </summary>
    public void PepperLocked()
    {
        PlayerPrefs.SetInt("Panel", 8);

        if (IsPepper == true)
        {
            PlayerPrefs.SetInt("Pepper", 1);

            PlayerPrefs.SetInt("ActivePanel", 8);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(8);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }

    /// <summary>
    /// Same steps as SkittlesActive, for Jy: bird 9, marker entry 8, the last one.
    /// </summary>
    public void JyActive()
    {
        if (PlayerPrefs.GetInt("Jy") == 1)
        {
            PlayerPrefs.SetInt("UnlockIndex", 9);

            SetDesiredBird(PlayerPrefs.GetInt("UnlockIndex"));

            PlayerPrefs.SetInt("Approx", 0);
            ApproxSign.gameObject.SetActive(false);
            PlayerPrefs.SetInt("ActivePanel", 0);

            ApproxSignOnBirds[8].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Same steps as SkittleLocked, for Jy, bird 9; ActivePanel 9 leads to marker entry 8.
    /// </summary>
    public void JyLocked()
    {
        PlayerPrefs.SetInt("Panel", 9);

        if (IsJy == true)
        {
            PlayerPrefs.SetInt("Jy", 1);

            PlayerPrefs.SetInt("ActivePanel", 9);

            counter++;
            PlayerPrefs.SetInt("Unlocks", counter);

            Switchbuttons(9);
            UnlockedNotificationPopUp.SetActive(true);
            FindObjectOfType<UnlockBirdNotification>().ActiveBirdpanel();

            PlayerPrefs.SetInt("Approx", 1);
            ApproxSign.gameObject.SetActive(true);

            ShowApproxSign(PlayerPrefs.GetInt("ActivePanel") - 1);
        }
    }




    //Setting Our Panels active by pressing our buttons
    public void Birds()
    {
        // Opens the bird selection panel; BirdsPanelOff closes it.
        BirdsPanel.SetActive(true);
    }
    public void ThemePanel()
    {
        ThemesScrollView.SetActive(true);
    }
    /// <summary>
    /// Closes both the bird panel and the themes view, whichever one is open.
    /// </summary>
    public void BirdsPanelOff()
    {
        BirdsPanel.SetActive(false);

        ThemesScrollView.SetActive(false);
    }

    //Close the game from main menu
    public void ApplicationQuit()
    {
        Application.Quit();
    }
    public void TabToPlay()
    {
        // Sets the time scale back to 1, so time-scaled updates run at normal speed again.
        Time.timeScale = 1;
    }

    public void SetMainMenuFalse()
    {
        // Hides the menu panel; SetMainMenuTrue shows it again.
        MenuPanel.SetActive(false);
    }
    public void SetMainMenuTrue()
    {
        MenuPanel.SetActive(true);
    }


    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bird.stack.jump");
    }

    public void RemoveADs()
    {
        UnityIAP.Instance.RemoveAds();
    }

    public void Leaderboard()
    {
        GPGManager.Instance.ShowLeaderboard();
    }

    public void Likeus()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }


}

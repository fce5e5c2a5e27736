/*
 * Keeps one Google Play Games service object that lasts for the whole game. The first instance to
 * wake becomes the shared instance and survives scene loads, and later copies destroy themselves.
 * On start it activates the Play Games platform and signs the player in, placing popups at the
 * bottom when sign-in succeeds. Other code reaches it through Instance to post scores to one
 * leaderboard, open the leaderboard or achievements screens, and mark achievements complete by
 * their index into AchievementIDs. Results of these requests arrive asynchronously and are only
 * logged.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public class GPGManager : MonoBehaviour {
    /// <summary>
    /// Set in the Inspector; used both for posting scores and for opening the leaderboard screen.
    /// </summary>
    public string LeaderboardID;
    public string[] AchievementIDs;
    public static bool once = false;
    /// <summary>
    /// Set by Awake, or found lazily by Instance when Awake has not run yet.
    /// </summary>
    private static GPGManager _instance;

    private GPGManager()
    {
    }

    /// <summary>
    /// When no instance is set, searches the loaded objects for a GPGManager and marks the object
    /// it finds to persist across scene loads; returns null when none exists.
    /// </summary>
    public static GPGManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (GPGManager)FindObjectOfType(typeof(GPGManager));
                if (_instance && _instance.gameObject)
                    DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    void Awake ()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // A second GPGManager, such as one from reloading the scene that holds it, destroys
            // its whole GameObject so only the first instance stays.
            if (this != _instance)
                Destroy(this.gameObject);
        }
	}

    // Start is called just before any of the Update methods is called the first time.
    void Start() {
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();
        // authenticate user
        Social.localUser.Authenticate((bool success) => {
            // handle success or failure
            if (success)
            {
                
                ((PlayGamesPlatform)Social.Active).SetGravityForPopups(Gravity.BOTTOM);

            }
            
            else
            {
                
                Debug.Log("Login Failed");
            }
        });
	}

    public void postScore(int score) {
        // The outcome is only logged, so a failed post is not retried or queued.
        Social.ReportScore(score, LeaderboardID, (bool success) =>
        {
            if (success)
            {
                Debug.Log("Score post Success");
            }
            else
            {
                Debug.Log("Score post Failed");
            }

            
        });
	}

    public void ShowLeaderboard() {
        // When the player is not signed in, sign-in is tried first and the leaderboard opens from
        // its callback only if sign-in succeeds. The return keeps the screen from opening before
        // sign-in finishes.
        if (!Social.localUser.authenticated)
        {
            // authenticate user
            Social.localUser.Authenticate((bool success) => {
                // handle success or failure
                if (success)
                {

                    ((PlayGamesPlatform)Social.Active).SetGravityForPopups(Gravity.BOTTOM);
                    PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderboardID);

                }

                else
                {

                    Debug.Log("Login Failed");
                }
            });
            return;
        }

        
        Debug.Log("learderboard");
        PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderboardID);
	}

    public void ShowAchievement() {
        Debug.Log("Achievements");
        // Opens the achievements screen directly, without the sign-in step that ShowLeaderboard
        // performs.
        Social.ShowAchievementsUI();
	}

    public void UnlockAchievment01()
    {
        // Progress 100 marks the achievement fully unlocked. Each UnlockAchievmentNN method uses
        // index NN minus 1, so AchievementIDs needs at least ten entries for all ten methods to
        // work.
        Social.ReportProgress(AchievementIDs[0],100f,(bool success) =>
        {
            if (success)
            {
                Debug.Log("1st achievement Success");
            }
            else
            {
                Debug.Log("1st achievement Failed");
            }
        });
        
	}

    public void UnlockAchievment02()
    {
        Social.ReportProgress(AchievementIDs[1], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("2nd achievement Success");
            }
            else
            {
                Debug.Log("2nd achievement Failed");
            }
        });
    }

    public void UnlockAchievment03()
    {
        Social.ReportProgress(AchievementIDs[2], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("3rd achievement Success");
            }
            else
            {
                Debug.Log("3rd achievement Failed");
            }
        });
    }

    public void UnlockAchievment04()
    {
        Social.ReportProgress(AchievementIDs[3], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("4th achievement Success");
            }
            else
            {
                Debug.Log("4th achievement Failed");
            }
        });
    }

    public void UnlockAchievment05()
    {
        Social.ReportProgress(AchievementIDs[4], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("5th achievement Success");
            }
            else
            {
                Debug.Log("5th achievement Failed");
            }
        });
    }

    public void UnlockAchievment06()
    {
        Social.ReportProgress(AchievementIDs[5], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("6th achievement Success");
            }
            else
            {
                Debug.Log("6th achievement Failed");
            }
        });
    }

    public void UnlockAchievment07()
    {
        Social.ReportProgress(AchievementIDs[6], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("7th achievement Success");
            }
            else
            {
                Debug.Log("7th achievement Failed");
            }
        });
    }

    public void UnlockAchievment08()
    {
        Social.ReportProgress(AchievementIDs[7], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("8th achievement Success");
            }
            else
            {
                Debug.Log("8th achievement Failed");
            }
        });
    }

    public void UnlockAchievment09()
    {
        Social.ReportProgress(AchievementIDs[8], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("9th achievement Success");
            }
            else
            {
                Debug.Log("9th achievement Failed");
            }
        });
    }

    public void UnlockAchievment10()
    {
        Social.ReportProgress(AchievementIDs[9], 100f, (bool success) =>
        {
            if (success)
            {
                Debug.Log("10th achievement Success");
            }
            else
            {
                Debug.Log("10th achievement Failed");
            }
        });
    }
}

/*
 * Shows the bird picked by the Panel preference. On enable it hides every bird image, reveals the
 * image at that index, and writes a progress text that compares a stored counter with its unlock
 * target. On disable it hides all images again. Panel is read from PlayerPrefs each time the
 * object is enabled, so it must be stored before this object is activated.
 */
using UnityEngine;
using UnityEngine.UI;
public class BirdsPopUpScript : MonoBehaviour {
    public Image[] Birds;
    public Text BirdsText;


    void OnEnable()
    {
        for (int i = 0; i < Birds.Length; i++)
        {
            Birds[i].gameObject.SetActive(false);
            // Runs on every pass after image i is hidden, so the selected image ends up active
            // once the loop is over. Panel must lie within 0 to Birds.Length - 1, or the index is
            // out of range.
            Birds[PlayerPrefs.GetInt("Panel")].gameObject.SetActive(true);

           
            
            // Panel values 1 to 9 each pair a counter key with a target. For example, Panel 3 with
            // Diamond at 40 shows "To Unlock: 40/75" with "Diamonds" on the next line. Panel 0 or
            // any value above 9 leaves the text unchanged, and an empty Birds array skips the loop
            // entirely.
            if (PlayerPrefs.GetInt("Panel") == 1)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("Diamond")).ToString() + "/25 \n Diamonds";
            }
            else if (PlayerPrefs.GetInt("Panel") == 2)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("TotalScore")).ToString() + "/100 \n Total Score";
            }
            else if (PlayerPrefs.GetInt("Panel") == 3)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("Diamond")).ToString() + "/75 \n Diamonds";
            }
            else if (PlayerPrefs.GetInt("Panel") == 4)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("AccuratePlacement")).ToString() + "/100 \n Accurate Placement";
            }
            else if (PlayerPrefs.GetInt("Panel") == 5)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("GameCounter")).ToString() + "/3 \n Game Counts";
            }
            else if (PlayerPrefs.GetInt("Panel") == 6)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("Diamond")).ToString() + "/200 \n Diamonds";
            }
            else if (PlayerPrefs.GetInt("Panel") == 7)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("TotalScore")).ToString() + "/1000 \n Total Score";
            }
            else if (PlayerPrefs.GetInt("Panel") == 8)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("AccuratePlacement")).ToString() + "/300 \n Accurate Placement";
            }
            else if (PlayerPrefs.GetInt("Panel") == 9)
            {
                BirdsText.text = "To Unlock: " + (PlayerPrefs.GetInt("GameCounter")).ToString() + "/500 \n Game Counts";
            }


        }
       
    }
    void OnDisable()
    {
        for (int i = 0; i < Birds.Length; i++)
        {
            Birds[i].gameObject.SetActive(false);
        }
    }

    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Fills nine UI images once at start, each showing a saved PlayerPrefs counter's progress toward a
 * fixed goal, so the array needs at least nine entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class PercentageImages : MonoBehaviour
{

    public Image[] PercentageImagess;

    private void LoadPercentImages()
    {
        // The f suffix forces float division: 10 diamonds give 10 / 25 = 0.4, and Image.fillAmount
        // clamps anything above 1, so 30 diamonds show as full. A key never saved reads as 0.
        PercentageImagess[0].fillAmount = PlayerPrefs.GetInt("Diamond") / 25f;
        PercentageImagess[1].fillAmount = PlayerPrefs.GetInt("TotalScore") / 100f;
        PercentageImagess[2].fillAmount = PlayerPrefs.GetInt("Diamond") / 75f;
        PercentageImagess[3].fillAmount = PlayerPrefs.GetInt("AccuratePlacement") / 100f;
        PercentageImagess[4].fillAmount = PlayerPrefs.GetInt("GameCounter") / 3f;
        PercentageImagess[5].fillAmount = PlayerPrefs.GetInt("Diamond") / 200f;
        PercentageImagess[6].fillAmount = PlayerPrefs.GetInt("TotalScore") / 1000f;
        PercentageImagess[7].fillAmount = PlayerPrefs.GetInt("AccuratePlacement") / 300f;
        PercentageImagess[8].fillAmount = PlayerPrefs.GetInt("GameCounter") / 500f;
    }

    // Start is called before the first frame update
    void Start()
    {
        LoadPercentImages();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * Unless the NOADS preference is 1, shows a banner and the first ad sequence through AdManager on
 * start, then sets the adsComing and isAds preferences to 0 whether or not they already existed.
 */
using UnityEngine;
using UnityEngine.UI;
public class AdScriptManage : MonoBehaviour {

	void Start ()
    {
        if (PlayerPrefs.GetInt("NOADS") == 1)
        {

        }
        else
        {
            AdManager.Instance.ShowBanner();//Showing Banner ads
            AdManager.Instance.ShowSequence(0);//Showing Ad Sequence
        }
        if (!PlayerPrefs.HasKey("adsComing"))
        {
            PlayerPrefs.SetInt("adsComing", 0);
        }
        else
        {
            PlayerPrefs.SetInt("adsComing", 0);
        }

        if (!PlayerPrefs.HasKey("isAds"))
        {
            PlayerPrefs.SetInt("isAds", 0);
        }
        else
        {
            PlayerPrefs.SetInt("isAds", 0);
        }
    }

    void Update () {
	
	}
}

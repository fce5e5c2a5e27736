/*
 * Keeps a single ad component alive across scene loads and shows a bottom banner or an
 * interstitial from the ad unit ids set on it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{
    public string BannerID;
    public string[] InterstitialIDs;
    private static AdManager _instance;
    private BannerView banner;

    public static AdManager Instance
    {
        get
        {
            // When used before any Awake has run, the instance is looked up in the scene and is
            // also kept across loads.
            if (_instance == null)
            {
                _instance = (AdManager)FindObjectOfType(typeof(AdManager));
                if (_instance && _instance.gameObject)
                    DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            // A copy in a newly loaded scene removes its whole object, leaving the first one in
            // charge.
            if (this != _instance)
                Destroy(this.gameObject);
        }
    }

    public void ShowBanner()
    {
        if (banner == null)
            banner = new BannerView(BannerID, AdSize.Banner, AdPosition.Bottom);
        banner.Show();
    }

    public void HideBanner()
    {
        if (banner != null)
            banner.Hide();
    }

    // Shows the interstitial ad at that place in the sequence of ad unit ids.
    public void ShowSequence(int index)
    {
        // A new ad is made on each call, and an index outside InterstitialIDs throws.
        new InterstitialAd(InterstitialIDs[index]).Show();
    }
}

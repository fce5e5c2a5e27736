using UnityEngine;
using UnityEngine.UI;

public class UnlockThemeNotification : MonoBehaviour
{
    public Image[] Themes;

    // Shows the picture of the theme that "ThemePanel" names and hides the others.
    public void ActiveThemepanel()
    {
        for (int i = 0; i < Themes.Length; i++)
        {
            Themes[i].gameObject.SetActive(i == PlayerPrefs.GetInt("ThemePanel"));
        }
    }
}

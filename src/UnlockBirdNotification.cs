using UnityEngine;
using UnityEngine.UI;

public class UnlockBirdNotification : MonoBehaviour
{
    public Image[] Birds;

    // Shows the picture of the bird that "Panel" names and hides the others.
    public void ActiveBirdpanel()
    {
        for (int i = 0; i < Birds.Length; i++)
        {
            Birds[i].gameObject.SetActive(i == PlayerPrefs.GetInt("Panel"));
        }
    }
}

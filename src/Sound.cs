/*
 * Keeps this object's AudioSource enabled only while the saved "Sound" setting is 1; a missing key
 * reads as 0, so sound starts off.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{

    void Start()
    {
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }

    /// <summary>
    /// Re-reads the setting every frame, so a change takes effect at once.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }
}

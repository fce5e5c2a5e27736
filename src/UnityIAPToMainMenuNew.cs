using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class UnityIAPToMainMenuNew : MonoBehaviour {



    // Use this for initialization
    void Start () {

        SceneManager.LoadScene("Stack");


    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

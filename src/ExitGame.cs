using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExitGame : MonoBehaviour {

	public bool IsQuiting ;
	public GameObject QuitMessageObject;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Two time clicking Escape button test
		if (IsQuiting) 
		{
			// This check runs before the single-press block, so the press that arms IsQuiting
			// cannot also quit in the same frame. Only a second press quits.
			if (Input.GetKeyDown (KeyCode.Escape)||(Input.GetKeyDown(KeyCode.Space))) 
			{
				Debug.Log ("Escaped pressed two times");
				Application.Quit ();
			}
		}

		//One time clcking Escape button 
		if ((Input.GetKeyDown (KeyCode.Escape))||(Input.GetKeyDown(KeyCode.Space))) {

			Debug.Log ("Escape pressed One Time");
			QuitMessageObject.SetActive (true);
			IsQuiting = true;
			StartCoroutine (Quiting ());
		}

	}

	IEnumerator Quiting(){
	
		// Real-time wait, so the two-second window ignores Time.timeScale.
		yield return new WaitForSecondsRealtime (2f);
		IsQuiting = false;
		Debug.Log ("No respone");
		QuitMessageObject.SetActive( false);
	}
}

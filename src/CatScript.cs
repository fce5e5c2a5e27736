/*
 * Keeps the cat's Animation busy by queueing a clip sequence whenever it goes idle, and hands out
 * a random number through CallThis at most once per half second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CatScript : MonoBehaviour {

	public int ab;
	public Animation anim;

	public int ad = 1;


	void Start () 
	{
		ab = 0;
		anim = GetComponent<Animation> ();
	}
	
	void Update () 
	{
		if ((!anim.IsPlaying ("Idle"))&& (!anim.IsPlaying ("Jump"))&&(!anim.IsPlaying ("Eat"))&&(!anim.IsPlaying ("sound"))) 
		{
			// Queued clips play in order: Eat, Jump, Eat, sound.
			anim.CrossFadeQueued ("Eat");
			anim.CrossFadeQueued ("Jump");
			anim.CrossFadeQueued ("Eat");
			anim.CrossFadeQueued ("sound");
		}
	}

	public void CallThis(){

		// ad works as a gate: 1 means ready and 2 means waiting for WaitForReset.
		if (ad == 1) 
		{
			ad = 2;
			// The integer Range excludes its max, so ab is 0 to 3.
			ab = Random.Range (0,4);
			StartCoroutine (WaitForReset ());
		}
	}

	IEnumerator WaitForReset(){

		yield return new WaitForSecondsRealtime (0.5f);
		ad = 1;
	}
}

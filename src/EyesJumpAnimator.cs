/*
 * JumpEyes switches a bool on both eye Animators and sets it back to false one real-time second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EyesJumpAnimator : MonoBehaviour {

	public Animator EyeLeft;
	public Animator EyeRight;

		public void JumpEyes (){
			EyeLeft.SetBool ("MovingEye", true);
			EyeRight.SetBool ("MovingEyes", true);
			StartCoroutine (DownEyes ());
		}

	IEnumerator DownEyes(){
		yield return new WaitForSecondsRealtime (1f);
		EyeLeft.SetBool ("MovingEye", false);
		EyeRight.SetBool ("MovingEyes", false);
	}
}

/*
 * When this object touches, or stays touching, something tagged Ground, it calls Jumping on a
 * TheStack found in the scene and then turns off its own box collider.
 */
using UnityEngine;

public class CatJump : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}

	public void OnCollisionEnter(Collision coll){
		if (coll.gameObject.tag=="Ground") {
			
			FindObjectOfType<TheStack> ().Jumping ();
			GetComponent<BoxCollider> ().enabled = false;
		}
	}
	public void OnCollisionStay(Collision coll){
		if (coll.gameObject.tag=="Ground") {

			FindObjectOfType<TheStack> ().Jumping ();
			// With the collider off, later Ground contacts stop calling Jumping again.
			GetComponent<BoxCollider> ().enabled = false;	
		}
	}
}

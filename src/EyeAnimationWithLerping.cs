/*
 * Each frame, after Fire1 is pressed, eases the left eye's scale towards (2,2,2).
 */
using UnityEngine;

public class EyeAnimationWithLerping : MonoBehaviour {

	public Transform leftEye;
	public Transform rightEye;

	public bool isLerpingUp ;
	public bool isLerpingDown;

	public Vector3 NewPositionA;
	public Vector3 PositionA;
	public Vector3 PositionB;

	private float multiplier = 100f;
	public float hieghtValue;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	public void JumpingLerp()
	{
		PositionA= new Vector3(1f, 1f, 1f);
		PositionB = new Vector3(2f, 2f, 2f);

		if (Input.GetButtonDown ("Fire1")) 
		{
			isLerpingUp = true;
			NewPositionA = PositionB;
		}
		if (isLerpingUp) 
		{
			// Each frame closes only a small fraction of the remaining gap, so the scale
			// approaches the target without exactly reaching it.
			leftEye.localScale = Vector3.Lerp (leftEye.localScale, NewPositionA, Time.deltaTime * 0.1f);
		}
	}

	// Update is called once per frame
	void Update ()
	{ 
		JumpingLerp ();
	}
}

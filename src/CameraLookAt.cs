using UnityEngine;

public class CameraLookAt : MonoBehaviour {

	public Transform cat;

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
			// The cat needs an Animation component; otherwise this throws every frame.
			if (!cat.GetComponent<Animation>().IsPlaying("Jump"))
			{
			}
	}
	
}

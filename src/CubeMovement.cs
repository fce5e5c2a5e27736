/*
 * Each frame, while Cube_Movement is true, moves the cube from its start position towards a fixed
 * point along a straight line.
 */
using UnityEngine;

public class CubeMovement : MonoBehaviour {

	public GameObject cube;
	public float currentLerpTime;
	public Vector3 PositionA;
	public Vector3 PositionB;
	public float lerptime = 5f;
	public bool Cube_Movement ;
	// Use this for initialization
	void Start () 
	{
		PositionA = cube.transform.position;
		PositionB = new Vector3 (-0.02f, 2.08f, 0.22f);
		Cube_Movement = true;
	}
	
	// Update is called once per frame
	void Update () 
	{		
		if (Cube_Movement) 
		{
			currentLerpTime += Time.deltaTime;

			if (currentLerpTime >= lerptime) {
				currentLerpTime = lerptime;
			}
			float t = currentLerpTime / lerptime;
			// Multiplying t by 3 makes the cube arrive after a third of lerptime (5 / 3 ≈ 1.67 s);
			// Lerp clamps larger t to 1.
			cube.transform.position = Vector3.Lerp (PositionA, PositionB, t*3);
		}
	}

	void MoveIt(){}
}

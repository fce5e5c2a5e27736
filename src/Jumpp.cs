/*
 * Jumps the player on Fire1 while grounded, playing a flapping animation and launching it upward;
 * half a second later CHILDCUBES gets its BoxCollider enabled. Touching a Ground-tagged object
 * allows the next jump, and dropping below y = -1 screams, ends the game through TheStack and
 * destroys the object after 2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jumpp : MonoBehaviour
{
    [Range(1, 10)]
    public float jumpVelocity;
    public GameObject CHILDCUBES;
    bool OnTheGround;
    public AudioClip Scream;
    AudioSource audio;
    /// <summary>
    /// Moves from 1 to 2 on the first fall, so the end-of-game block runs only once.
    /// </summary>
    int fallState;
    private void Start()
    {
        fallState = 1;
        OnTheGround = true;
        audio = GetComponent<AudioSource>();
    }
    private void Update()
    {
        if (OnTheGround)
        {  // onTheGround is currently checking if you are  on the ground or not

            if (Input.GetButtonDown("Fire1"))
            {
                GetComponent<Animation>().CrossFade("Flapping");
                GetComponent<Rigidbody>().velocity = Vector3.up * jumpVelocity;
                StartCoroutine(WaitForJump());
                OnTheGround = false;
            }

        }
        if (transform.position.y < -1f && fallState == 1)
        {
            fallState = 2;
            audio.PlayOneShot(Scream, 1f);
            FindObjectOfType<TheStack>().EndGame();
            Destroy(gameObject, 2f);
        }

    }

    private void OnCollisionEnter(Collision coli)
    {
        if (coli.gameObject.CompareTag("Ground"))
        {
            OnTheGround = true;
        }
    }
    IEnumerator WaitForJump()
    {
        yield return new WaitForSeconds(0.5f);
        CHILDCUBES.GetComponent<BoxCollider>().enabled = true;
    }

}

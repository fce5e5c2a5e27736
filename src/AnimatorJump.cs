/*
 * Makes this object jump when Fire1 is pressed while grounded, and ends the game once it drops
 * below y = -1. Touching a Ground-tagged collider sets the grounded flag and each jump clears it,
 * so only one jump is allowed per landing. fallState moves from 1 to 2 on the first fall, so the
 * end-game steps run once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimatorJump : MonoBehaviour
{
    Animation anim;
    public float jumpingVelocity;
    bool OnGround;
    public GameObject animationsObj;

    public AudioClip JumpingSound;
    public AudioClip falling;
    AudioSource audioSource;

    int fallState;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animation>();
        audioSource = GetComponent<AudioSource>();
        OnGround = false;

        fallState = 1;
    }



    void Update()
    {
        if(OnGround == true)
        {
            if (Input.GetButtonDown("Fire1") == true)
            {
                // Vector3.up * jumpingVelocity also sets the x and z velocity to zero.
                anim.GetComponent<Rigidbody>().velocity = Vector3.up * jumpingVelocity;
                anim.CrossFade("Flapping", 0.5f);

                audioSource.PlayOneShot(JumpingSound, 0.5f);
                StartCoroutine(ResetTriggerJump());
                OnGround = false;
            }
        }

        if(transform.position.y < -1 && fallState == 1)
        {
            fallState = 2;
            audioSource.PlayOneShot(falling, 0.5f);
            FindObjectOfType<TheStack>().EndGame();
            // Destruction waits 1.5 s, and because fallState is already 2, Update does not repeat
            // this block in the meantime.
            Destroy(gameObject, 1.5f);
        }

    }



    private void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.CompareTag("Ground") == true)
        {
            OnGround = true;
        }
    }


    IEnumerator ResetTriggerJump()
    {
        yield return new WaitForSeconds(0.15f);
        animationsObj.GetComponent<BoxCollider>().enabled = true;
    }


}

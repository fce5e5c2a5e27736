using UnityEngine;

public class BetterJump : MonoBehaviour
{

    Rigidbody rb;

    public float lowJumpModifier = 2f;
    public float fallModifier = 2.5f;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(rb.velocity.y < 0)
        {
            // While falling, (fallModifier - 1) extra gravity is added, so 2.5 pulls down at 2.5
            // times normal.
            rb.velocity += Vector3.up * Physics.gravity.y * (fallModifier - 1) * Time.deltaTime;
        }else if(rb.velocity.y > 0 && !Input.GetButton("Fire1"))
        {
            // Letting go of the tap while rising adds gravity, which cuts the jump short.
            rb.velocity += Vector3.up * Physics.gravity.y * (lowJumpModifier - 1) * Time.deltaTime;
        }
    }
}

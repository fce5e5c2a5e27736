/*
 * Destroys whatever object collides with this one.
 */
using UnityEngine;

public class RemoveTiles : MonoBehaviour
{
    private void OnCollisionEnter(Collision col)
    {
        Destroy(col.gameObject);
    }
}

/*
 * Keeps this object at the fixed offset from player measured once in Start.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

    public GameObject player;
    private Vector3 offset;
    // Use this for initialization
    void Start ()
    {
        offset = transform.position - player.transform.position;
    }

    /// <summary>
    /// LateUpdate runs after the player's Update movement.
    /// </summary>
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}

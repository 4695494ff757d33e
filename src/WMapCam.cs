/*
 * Follows the player's x and z each physics step at a fixed height, offset 25 units along z.
 */
using UnityEngine;

public class WMapCam : MonoBehaviour
{
    private Transform target;
    private float zOffset = 25f;
    private void Start()
    {
        target = SafeWorld.FindPlayer().GetComponent<Transform>();
    }
    private void FixedUpdate()
    {
        transform.position = new Vector3(target.position.x, transform.position.y, target.position.z + zOffset);
    }
}

/*
 * Tells ancestor objects through TerritoryEnter, with the collider, and TerritoryExit when a
 * Player-tagged collider enters or leaves this trigger.
 */
using UnityEngine;

public class Territory : MonoBehaviour
{
    public const string PLAYER_TAG = "Player";

    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag(PLAYER_TAG))
        {
            SendMessageUpwards("TerritoryEnter", other);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.CompareTag(PLAYER_TAG))
        {
            SendMessageUpwards("TerritoryExit");
        }
    }

}

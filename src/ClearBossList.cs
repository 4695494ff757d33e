/*
 * Empties MotherBrain.DefeatedBosses as soon as this component's object awakes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClearBossList : MonoBehaviour
{
    //Debugger doohickey for 1.0 build

    private void Awake()
    {
        MotherBrain.DefeatedBosses.Clear();
    }
}

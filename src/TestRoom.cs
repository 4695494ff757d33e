/*
 * Calls MotherBrain.Initialize once when this scene object starts; the per-frame update does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TestRoom : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        MotherBrain.Initialize();
    }
    // Update is called once per frame
    private void Update()
    {
    }
}

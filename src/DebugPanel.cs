/*
 * Each frame, rewrites a child Text with the tagged Player's Rigidbody velocity and its
 * CharacterControl grounded flag, adding a line on frames where Jump is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugPanel : MonoBehaviour
{
    GameObject p;
    Text t;
    string s;

    void Start()
    {
        t = GetComponentInChildren<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up again whenever the reference is missing.
        if (p == null)
        {
            p = GameObject.FindGameObjectWithTag("Player");
        }

        s = "info \n";
        s += "Velocity " + p.GetComponent<Rigidbody>().velocity.ToString() + "\n";
        s += "grounded " + p.GetComponent<CharacterControl>().isGrounded.ToString() + "\n";
        if (Input.GetButtonDown("Jump"))
        {
            s += "JUMP BUTTON \n";
        }
       
        t.text = s;
    }
}

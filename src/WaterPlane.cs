/*
 * Tints this object's mesh material once at startup from the main camera's background colour.
 */
using UnityEngine;

public class WaterPlane : MonoBehaviour
{
    private void Start()
    {
        SetSurfaceColor();
    }
    private void SetSurfaceColor()
    {
        // Each RGB channel gains 0.16, alpha unchanged.
        Color c = new Color(
            Camera.main.backgroundColor.r + 0.16f,
            Camera.main.backgroundColor.g + 0.16f,
            Camera.main.backgroundColor.b + 0.16f,
            Camera.main.backgroundColor.a);
        GetComponent<MeshRenderer>().material.color = c;
    }
}

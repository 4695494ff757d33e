/*
 * Maps a world point to the anchored position on a canvas, measured from the canvas centre, of
 * where Camera.main sees it.
 */
using UnityEngine;

public class ScreenPositionFinder
{
    public static Vector2 FindScreenPosition(Vector3 world, GameObject canvas)
    {
        Vector3 viewport = Camera.main.WorldToViewportPoint(world);
        Rect area = canvas.GetComponent<RectTransform>().rect;
        return new Vector2((viewport.x - 0.5f) * area.width, (viewport.y - 0.5f) * area.height);
    }
}

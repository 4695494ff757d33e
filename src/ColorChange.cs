/*
 * Keeps shifting the camera's background color. Every interval seconds a new random target is
 * chosen, and each frame the color moves a fixed fraction of the way toward it.
 */
using UnityEngine;

public class ColorChange : MonoBehaviour
{
    public float interval = 4f;
    public float fadeSpeed = 0.3f;
    public bool pushStartColor = false;

    private Color nextColor;
    private float countdown;
    private Camera cam;
	
    void Awake()
    {
        // With pushStartColor set, the countdown starts full and the existing background is the
        // first color. Otherwise the countdown starts at 0, so after Start sets a random color,
        // the first Update picks a target at once.
        if (pushStartColor)
        {
            ResetCountdown();
        }
    }

    void Start()
    {
        cam = this.GetComponent<Camera>();

        if (!pushStartColor)
        {
            cam.backgroundColor = GetNewColor();
        }
        nextColor = cam.backgroundColor;
    }

    void Update()
    {

        countdown -= Time.deltaTime;
        if (countdown < 0)
        {
            nextColor = GetNewColor();
            ResetCountdown();
        }

        if (cam.backgroundColor != nextColor)
        {
            // fadeSpeed is a per-frame fraction and is not time-scaled: 0.3 closes 30% of the
            // remaining gap each frame.
            Color lerpedColor = Color.Lerp(cam.backgroundColor, nextColor, fadeSpeed);
            cam.backgroundColor = lerpedColor;
        }
    }
    
    private Color GetNewColor()
    {
        float r = Random.Range(0.01f, 0.99f);
        float g = Random.Range(0.01f, 0.99f);
        float b = Random.Range(0.01f, 0.99f);

        //havent made much progress, this is to avoid very very pale colors
        //that nearly match the width of the ltBeams

        if (((r + b + g) / 3) > 1)
        {
            float randomTry = Random.Range(1, 100);
            if (randomTry < 33)
            {
                r = r - 0.4f;
            }else if (randomTry < 66)
            {
                g = g - 0.4f;
            }
            else
            {
                b = b - 0.4f;
            }
        }

        return new Color(r, b, g);
    }

    private void ResetCountdown()
    {
        countdown = interval;
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Thought : MonoBehaviour
{
    private float half;

    private Color color;

    public int masteryThreshold = 1;

    public float fadeSpeed = 1f;

    public float lifespan = 4f;
    private float count = 4f;

	// Use this for initialization
	void Start ()
	{
        //This should destroy the billboard if the threshold has been passed
        if (MotherBrain.Mastery >= masteryThreshold)
        {
            Debug.Log("Crossed threshold");
            Destroy(this.transform.gameObject);
        }

        count = lifespan;

        half = count / 2;

        color = this.transform.GetComponent<Text>().color;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if(count > 0)
        {
            Debug.Log(count.ToString());

            count = count - Time.deltaTime;

            if (count <= half)
            {
                color = new Color(color.r, color.g, color.b, color.a * fadeSpeed);
                this.transform.GetComponent<Text>().color = color;
            }
        }
        else { 
            Destroy(this.transform.gameObject);
        }

    }
}

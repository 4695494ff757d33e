/*
 * Moves a UI Text by movement per second while lifetime counts down, then greys it and destroys it
 * one second later. With the defaults it rises 118 per second for 2 seconds, about 236 in total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DmgNumber : MonoBehaviour
{
    public Vector2 movement = new Vector2(0f, 118f);
    public float lifetime = 2f;

    RectTransform rt;
    Text t;

    void Start()
    {
        rt = transform.GetComponent<RectTransform>();
        t = transform.GetComponent<Text>();
    }

    void Update()
    {
        if (lifetime > 0)
        {
            rt.anchoredPosition = rt.anchoredPosition + (movement * Time.deltaTime);
            lifetime -= Time.deltaTime;
        }
        else
        {
            LifeEnd();
        }
    }

    void LifeEnd()
    {
        StartCoroutine(Finish());
        
    }

    IEnumerator Finish()
    {
        
        t.color = Color.grey;
        Destroy(transform.gameObject, 1.0f);


        yield return null;
    }
}

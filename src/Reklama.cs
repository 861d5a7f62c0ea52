/*
 * Cycles an ad image. Start picks a random index in [min, max); then every 5 seconds the index
 * advances by one, wrapping from 9 to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Reklama : MonoBehaviour
{
    public Sprite[] sprite;
    public int min;
    public int max;
    public int i;

    // Use this for initialization
    void Start()
    {
        i = Random.Range(min, max);
        gameObject.GetComponent<Image>().sprite = sprite[i];
        StartCoroutine("NextSprite");
    }
    public IEnumerator NextSprite()
    {
        yield return new WaitForSeconds(Random.Range(5,5));
        i++;
        if(i > 9)
        {
            i = 0;
        }
        gameObject.GetComponent<Image>().sprite = sprite[i];
        StartCoroutine("NextSprite");
    }
}

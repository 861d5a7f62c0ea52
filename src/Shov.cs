/*
 * Animates one stitch. ShovOn hides crug, shows igla and steps the sprite through sprite[0] to
 * sprite[2] over 2.1 seconds. It then hides igla and adds one to Igla.count, which finishes the
 * needle stage at 4.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Shov : MonoBehaviour
{
    public Sprite[] sprite;
    public GameObject crug;
    public  GameObject igla;
    void Start()
    {
        

    }
    void Update()
    {
        
    }
    /// <summary>
    /// Started by name from Igla, and sprite needs at least three entries.
    /// </summary>
    public IEnumerator ShovOn() {
        crug.SetActive(false);
        igla.SetActive(true);
        yield return new WaitForSeconds(0.5f);
       gameObject.GetComponent<SpriteRenderer>().sprite = sprite[0];
        yield return new WaitForSeconds(0.8f);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite[1];
        yield return new WaitForSeconds(0.8f);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprite[2];
        igla.SetActive(false);
        FindObjectOfType<Igla>().count++;
    }
}

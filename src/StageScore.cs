/*
 * Stage-score pop-up. Each time it is enabled, it plays a clip, shows the effect and lifts the
 * text from (-71, 50) at 2 units per second. After 3 seconds it hides the effect, moves the text
 * to pos and deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StageScore : MonoBehaviour {
    public GameObject text;
    Vector2 pos;
    bool go;
    public GameObject effect;
    public AudioClip clip; 
    private void OnEnable()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
        StartCoroutine("bag");
        go = true;
        text.transform.localPosition = new Vector2(-71, 50);
        effect.SetActive(true);
    }
    void Update()
    {
        gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
        if (go)
        {
            text.transform.Translate(Vector2.up * 2 * Time.deltaTime);
        } 
    }
    IEnumerator bag()
    {
        yield return new WaitForSeconds(3);
        effect.SetActive(false);
        go = false;
        text.transform.localPosition = pos;
        gameObject.SetActive(false);
    }
}

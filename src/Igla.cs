/*
 * Tracks the stitching stage. Each contact with a krug-tagged collider plays a sound and untags
 * that collider so it can't count again. It also starts the parent's Shov.ShovOn and drops the
 * held instrument. ShovOn adds to count when it finishes, and at 4 Update runs End once.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Igla : MonoBehaviour
{
    public int count;
    bool end;
    public GameObject bonus;
    public GameObject fire;
    public GameObject[] show;
    void Start()
    {
        
    }
    void Update()
    {
        if (count ==4 && !end)
        {
            // end is set before End starts, so the coroutine runs only once even though count
            // stays at 4.
            end = true;
            StartCoroutine("End");
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "krug")
        {
            FindObjectOfType<GMenu>().i = 4;
            FindObjectOfType<GMenu>().SoundPlay();
            col.gameObject.tag = "Untagged";
            col.transform.parent.gameObject.GetComponent<Shov>().StartCoroutine("ShovOn");
            FindObjectOfType<PanelCtrlLeft>().InstrOff();
        }
    }
    IEnumerator End()
    {
        int i = 0;
        // Hides every object in show, then adds 500 to allScore and advances PanelCtrlLeft after
        // 2.2 seconds.
        while (i < show.Length)
        {
            show[i].SetActive(false);
            i++;
        }
       
  
        bonus.SetActive(true);
        FindObjectOfType<PanelCtrlLeft>().allScore += 500;
        yield return new WaitForSeconds(2.2f);
        FindObjectOfType<PanelCtrlLeft>().NextStage();
    }
}

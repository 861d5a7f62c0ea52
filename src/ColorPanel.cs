/*
 * Drives the pattern-choosing panel. Once go is set it slides itself left, and it scrolls panel
 * while an up or down flag is held. A chosen sprite goes to uzor or uzorBall depending on ball,
 * and the first choice reveals an end button. EndButton then shows bonus and fire, adds 500 points
 * and starts the End coroutine of PanelCtrlLeft or BallControll.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorPanel : MonoBehaviour
{

    public GameObject panel;
    bool up;
    bool down;
    public bool go;
    public GameObject uzor, uzorBall;
    int count;
    public GameObject fire;
    public GameObject bonus;
    public GameObject endButt;
    public GameObject endButtBall;
    public bool ball;
    GameObject curBatt;
    void Update()
    {
        // Moving at 10 units per second, the slide stops on the first frame with local x at or
        // below 345, so it may pass 345 by up to one frame's step.
        if (go) { transform.Translate(Vector2.right * -10 * Time.deltaTime); if (transform.localPosition.x <=345) { go = false; } }
        if (up) { panel.transform.Translate(Vector2.up * -5 * Time.deltaTime); }
        if (down) { panel.transform.Translate(Vector2.up * 5 * Time.deltaTime); }
    }

    public void UpOn()
       {
           up = true;  
       }
       public void UpOff()
       {
           up = false;
       }
       public void DownOn()
       {
           down = true;
       }
       public void DownOff()
       {
           down = false;
       }

    public void Uzor(Sprite sprt)
    {
        if (!ball)
        {
            uzor.GetComponent<SpriteRenderer>().sprite = sprt;
        }
        else
        {
            uzorBall.GetComponent<SpriteRenderer>().sprite = sprt;
        }
        FindObjectOfType<GMenu>().BClick();
          count++;
        // count starts at 0, so the first non-ball choice makes it 1 and shows endButt. The extra
        // increment keeps later choices from matching count == 1 again. In ball mode, endButtBall
        // is shown on every choice.
        if (count ==1 && !ball)
        {
            count++;
            endButt.SetActive(true);
        }else if (ball)
        {
            count++;
            endButtBall.SetActive(true);

        }
    }
    public void Clicks(GameObject obj)
    {
        // The previously enlarged button is reset to scale 1 before the new one grows to 1.3, so
        // only one button stays enlarged.
        if (curBatt != null) { curBatt.transform.localScale = new Vector2(1f, 1f);}
        curBatt = obj;
        curBatt.transform.localScale = new Vector2(1.3f, 1.3f);
    }
    public void EndButton()
    {
        bonus.SetActive(true);
        fire.SetActive(true);
        if (!ball)
        {
            endButt.SetActive(false);
            // StartCoroutine by name needs an IEnumerator called End on that type.
            // PanelCtrlLeft.End waits 3 seconds and then shows the end panel.
            FindObjectOfType<PanelCtrlLeft>().StartCoroutine("End");
            FindObjectOfType<PanelCtrlLeft>().allScore += 500;
        }
        else
        {
            endButtBall.SetActive(false);
            FindObjectOfType<BallControll>().StartCoroutine("End");
            FindObjectOfType<BallControll>().allScore += 500;
        }
        
    }


}

/*
 * Runs the staged task. stage decides which tool method responds: Labirint at 0, Spray at 1, Igla
 * at 2, Utug at 3 and Colors at 4. The stage scripts call NextStage to move the button highlight
 * along butt. A picked instrument follows the mouse until the button is released, when InstrOff
 * moves it away. The displayed score counts up toward allScore, which the other scripts add to.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PanelCtrlLeft : MonoBehaviour {
    public GameObject[] UIpanel;
    public GameObject[] panel;
    public Image[] butt;
    public Text Score;
    float score;
    public float allScore;
    public int stage =0;
    GameObject currPanel;
    public GameObject lenta;
    public GameObject[] obj;
    public Sprite[] sprite;
    public GameObject Slider;
    GameObject curInstrument;
    public GameObject[] instrument;
    float posZ;
    public GameObject[] circle;
    public GameObject colorPanel;
    public GameObject EndPanel;
    public GameObject currBt;
    public GameObject rekl;
    bool rek;
    public GameObject circleNojnic;
	// Use this for initialization
	void Start () {
     
        FindObjectOfType<Ozvuchka>().PlaySound();
	}
	
	// Update is called once per frame
	void Update () {
        // Space skips a stage only while a next button exists, which keeps butt[stage] in range in
        // NextStage.
        if (Input.GetKeyDown(KeyCode.Space) && stage < butt.Length - 1)
        {
            NextStage();
        }
        Score.text = Mathf.RoundToInt(score).ToString();
        // The shown score rises by 10 per frame and is clamped. For example, with score 490 and
        // allScore 500 it shows 490 and then 500.
        if (score < allScore) { score += 10; if (score > allScore) { score = allScore; } }

        if (curInstrument != null)
        {
            // posZ becomes the z passed to ScreenToWorldPoint, which is the distance from the
            // camera. It is set to the instrument's z plus 10 when the tool is picked.
            curInstrument.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, posZ));
            if (Input.GetMouseButtonUp(0))
            {
                InstrOff();
               
            }
        }
	}

    public void NextStage()
    {
      

        // stage is incremented first. butt[stage - 1] is then the finished button, dimmed to alpha
        // 150 with its Scale disabled and scale reset. butt[stage] is the new one, at full alpha
        // with Scale enabled.
        stage++;
        if (stage ==1) { lenta.GetComponent<SpriteRenderer>().sprite = sprite[0]; }
        if (stage ==2) { Slider.SetActive(false); }

        if (stage !=0) { butt[stage - 1].color = new Color32(255, 255, 255, 150); }
        butt[stage].color = new Color32(255, 255, 255, 255);

        butt[stage - 1].GetComponent<Scale>().enabled = false;
        butt[stage - 1].transform.localScale = new Vector3(1,1,1);

        butt[stage].GetComponent<Scale>().enabled = true;

        UIpanel[0].SetActive(true);
        // Resets the Slider component's value to 0 for the next stage.
        Slider.GetComponent<Slider>().value = 0;
    }
    /// <summary>
    /// Each tool method acts only in its own stage, so clicking another tool does nothing. Stages 0
    /// to 3 use instrument entries 3, 0, 1 and 2.
    /// </summary>
    public void Labirint()
    {
        if (stage == 0)
        {
            Slider.SetActive(true);
            curInstrument = instrument[3];
            posZ = curInstrument.transform.position.z + 10;
        }
    }
    public void Spray()
    {
        if (stage == 1)
        {
            Slider.SetActive(true);
            curInstrument = instrument[0];
            posZ = curInstrument.transform.position.z + 10;
        }
    }
    public void Igla()
    {
        if (stage ==2)
        {
            curInstrument = instrument[1];
            posZ = curInstrument.transform.position.z + 10;
            CircleOn();
        }
    }
    public void Utug()
    {
        if (stage ==3)
        {
            circleNojnic.SetActive(true);
            curInstrument = instrument[2];
            posZ = curInstrument.transform.position.z + 10;
        } 
    }
    public void Colors()
    {
        if (stage ==4)
        {
            // Colors advances stage itself instead of calling NextStage, so the button highlight
            // does not move. ColorPanel then slides in and finishes through its EndButton.
            stage++;
            FindObjectOfType<GMenu>().i = 0;
            FindObjectOfType<GMenu>().SoundPlay();
            Slider.SetActive(false);
            colorPanel.GetComponent<ColorPanel>().go = true;
        }
    }
    public void CircleOn()
    {
        for (int a= 0; a < circle.Length; a++)
        {
            // Only circles whose tag isn't Untagged are toggled. A circle whose tag was cleared
            // keeps whatever active state it had.
            if (circle[a].tag != "Untagged")
            {
                circle[a].SetActive(true);
            }
        }
    }
    public void CircleOff()
    {

        for (int a = 0; a < circle.Length; a++)
        {
            if (circle[a].tag != "Untagged")
            {
                circle[a].SetActive(false);
            }
        }
    }
    public void InstrOff()
    {
        // curInstrument is read here before it is cleared, so a current instrument must exist. It
        // is moved to (-10, -10, 0), and the needle's circles are hidden as well.
        curInstrument.transform.position = new Vector3(-10, -10, 0);
        if (curInstrument.name == "igla") { CircleOff(); }
        curInstrument = null;
    }
    /// <summary>
    /// Started by name from ColorPanel.EndButton. After 3 seconds it shows EndPanel and passes
    /// allScore to EndMenu.
    /// </summary>
    public IEnumerator End()
    {
        yield return new WaitForSeconds(3);
       
        EndPanel.SetActive(true);
        FindObjectOfType<EndMenu>().score = allScore;
    }
    public void CurBatton(GameObject curBt)
    {
        // The old button's Scale is disabled and its scale reset before the new one is marked, so
        // only one button keeps Scale running.
        if (currBt != null) {
            currBt.GetComponent<Scale>().enabled = false;
            currBt.transform.localScale = new Vector3(1, 1, 1); }

        curBt.GetComponent<Scale>().enabled = true;

        currBt = curBt;
    }
    public void Rekl(GameObject obj)
    {
        // Only an active obj is hidden and triggers ReklamaReward, so a second call on the same,
        // now hidden, object grants nothing.
        if (obj.active)
        {
            obj.SetActive(false);
            FindObjectOfType<GMenu>().ReklamaReward();
        }
    }
}

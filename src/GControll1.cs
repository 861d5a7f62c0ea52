/*
 * Runs a timed pose-matching round. Awake deals 12 pose sprites to the pozaNide slots, and Spawn
 * reveals them one at a time. The Pos1 to Pos8 handlers check the pressed pose against the current
 * slot's Poza.number through Proverka. Each match adds 100, spins krug, shows the coin pop-up and
 * advances. When all 12 are matched, or when the 30-second timer runs out, end latches and Ends
 * opens the end panels and hands score to EndMenu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GControll1 : MonoBehaviour {
    public Text Timer;
    float timer = 30;
    public int nidPose = -1;
    public GameObject[] pozaNide;
    public GameObject curPos;
    public GameObject[] lite;
    public GameObject[] liteNideButton;
    public Sprite[] sprite;
    public List<Sprite> spritePos;
    public List<Sprite> spritPos;
    GameObject curNide;
    GameObject curLite;
    public GameObject effect;
    public GameObject krug;
    public float speed;
    public int curPose;
    int treningCount;
    int poseNumber;
    public float rotationSpeed;
    public float targetAngle;
    int lvlCount;
    bool end;
    public float score;
    public GameObject moneyPlus;
    public GameObject[] panel;

    void Awake()
    {
        // Slots 0-7 draw from spritePos without repeats. Then 4 random sprites move from spritPos
        // into what is left of spritePos, and slots 8-11 draw from that pool. This needs at least
        // 8 entries in spritePos and 4 in spritPos. Each sprite's name is parsed as its pose
        // number, and a name that is not an integer yields 0.
        for (int i = 0; i < 8; i++)
        {
            int j = Random.Range(0, spritePos.Count);
            pozaNide[i].GetComponent<Image>().sprite = spritePos[j];
            int.TryParse(spritePos[j].name, out poseNumber);
            pozaNide[i].transform.parent.GetComponent<Poza>().number = poseNumber;
            spritePos.Remove(spritePos[j]);
        }
        for (int i = 0; i < 4; i++)
        {
            int j = Random.Range(0, spritPos.Count);
            spritePos.Add(spritPos[j]);
            spritPos.Remove(spritPos[j]);
        }
        for (int i = 8; i < 12; i++)
        {
            int j = Random.Range(0, spritePos.Count);
            pozaNide[i].GetComponent<Image>().sprite = spritePos[j];
            int.TryParse(spritePos[j].name, out poseNumber);
            pozaNide[i].transform.parent.GetComponent<Poza>().number = poseNumber;
            spritePos.Remove(spritePos[j]);
        }
    }
    void Start()
    {
        Spawn();
    }


    void Update()
    {
        if (timer > 0 && !end)
        {
            timer -= Time.deltaTime;
        }
        Timer.text = Mathf.RoundToInt(timer).ToString();
        // end latches, so Ends starts only once. A timeout before all 12 poses are matched gives
        // no 300 bonus and no panel 1.
        if ((nidPose >= 12 && !end) || (timer <= 0 && !end))
        {
            if (nidPose >= 12)
            {
                panel[1].SetActive(true);
                score += 300;
            }
            end = true;
            StartCoroutine("Ends");
        }
    }

    public void Pos1()
    {
        curPose = 0;
        Proverka();
    }
    public void Pos2()
    {
        curPose = 1;
        Proverka();
    }
    public void Pos3()
    {
        curPose = 2;
        Proverka();
    }
    public void Pos4()
    {
        curPose = 3;
        Proverka();
    }
    public void Pos5()
    {
        curPose = 4;
        Proverka();
    }
    public void Pos6()
    {
        curPose = 5;
        Proverka();
    }
    public void Pos7()
    {
        curPose = 6;
        Proverka();
    }
    public void Pos8()
    {
        curPose = 7;
        Proverka();
    }

    public IEnumerator Effect()
    {
        effect.SetActive(true);
        yield return new WaitForSeconds(1f);
        effect.SetActive(false);
        press = false;
    }
    
    public void Spawn()
    {
        // nidPose starts at -1, so the first call only advances to slot 0; later calls first hide
        // the previous slot's highlight.
        if(nidPose != -1)
        {
            lite[nidPose].SetActive(false);
        }
        nidPose++;
        if(nidPose < 12)
        {
            curNide = pozaNide[nidPose];
            pozaNide[nidPose].GetComponent<Image>().enabled = true;
            lite[nidPose].SetActive(true);
        }
        // Only the first two spawned poses light the hint button whose index equals the pose
        // number. curLite remembers it so Proverka can hide it.
        if(treningCount < 2)
        {
            for (int i = 0; i < liteNideButton.Length; i++)
            {
                if (curNide.transform.parent.GetComponent<Poza>().number == i)
                {
                    liteNideButton[i].SetActive(true);
                    curLite = liteNideButton[i];
                    treningCount++;
                }
            }
        }
     }

    bool press;

    public void Proverka()
    {
        // A correct press gives 100 coins and advances; a wrong one only plays the other sound.
        // Once the round has ended, or all 12 poses are done, presses count no more.
        if (end || nidPose >= 12) { return; }
        if (curNide.transform.parent.GetComponent<Poza>().number == curPose)
        {
            FindObjectOfType<GMenu>().i = 0;
            FindObjectOfType<GMenu>().SoundPlay();
            curPos.GetComponent<SpriteRenderer>().sprite = sprite[curPose];
            StartCoroutine("Effect");
            curLite.SetActive(false);
            StartCoroutine("RotateMeNow");
            lvlCount++;
            score += 100;
            // MoneyPlus reads curPose for the pop-up position, and it runs before Spawn moves to
            // the next slot.
            MoneyPlus();
            Spawn();
        }
        else
        {
            FindObjectOfType<GMenu>().i = 1;
            FindObjectOfType<GMenu>().SoundPlay();
        }
    }

    /// <summary>
    /// Turns krug by targetAngle degrees at rotationSpeed degrees per second, shortening the last
    /// step to land exactly. For example, target 90 and speed 180 at 60 fps give 3° steps over 30
    /// frames. Overlapping runs each add their own angle.
    /// </summary>
    IEnumerator RotateMeNow()
    {
        float currentAngle = 0;
        while (true)
        {
            float step = rotationSpeed * Time.deltaTime;
            if (currentAngle + step > targetAngle)
            {
                step = targetAngle - currentAngle;
                krug.transform.Rotate(Vector3.forward, step);
                yield break;
            }
            currentAngle += step;
            krug.transform.Rotate(Vector3.forward, step);
            yield return null;
        }
    }

    /// <summary>
    /// Resets the pop-up to full scale at the pressed button's position; MPlus then shrinks it
    /// until it hides itself.
    /// </summary>
    public void MoneyPlus()
    {
        moneyPlus.SetActive(true);
        moneyPlus.transform.localScale = new Vector3(1, 1, 1);
        moneyPlus.transform.position = liteNideButton[curPose].transform.position;
    }

    /// <summary>
    /// EndMenu.Awake runs when panel 0 activates, before score is assigned, and its Update then
    /// counts up to that score.
    /// </summary>
    public IEnumerator Ends()
    {
        yield return new WaitForSeconds(1f);
        panel[2].SetActive(true);
        panel[0].SetActive(true);
        panel[0].GetComponent<EndMenu>().score = score;
    }

    public void Rekl()
    {
        FindObjectOfType<GMenu>().ReklamaReward();
    }
}

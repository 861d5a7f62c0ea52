/*
 * End-of-level menu that picks localized sprites, counts the shown score up to the round's score,
 * then saves the running total and reloads or leaves the level. GControll1.Ends activates this
 * panel and then sets score. Update raises curScore toward it and, on arrival, stops the
 * AudioSource and calls MoneyContrll.End. Map and Replay add score to the stored "score" total
 * before loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndMenu : MonoBehaviour {
    public GameObject[] obj;
    public Sprite[] sprite;
    public float score;
    public float curScore;
    public Text text;
    public float allScore;
    public int stage;
    public int count;
    public bool duble;
    void Awake()
    {
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            obj[0].GetComponent<Image>().sprite = sprite[0];
            obj[1].GetComponent<Image>().sprite = sprite[2];
            obj[2].GetComponent<Image>().sprite = sprite[4];
        }
        else
        {
            obj[0].GetComponent<Image>().sprite = sprite[1];
            obj[1].GetComponent<Image>().sprite = sprite[3];
            obj[2].GetComponent<Image>().sprite = sprite[5];
        }
        allScore = PlayerPrefs.GetFloat("score");
        if(duble == true)
        {
            count = PlayerPrefs.GetInt("ct",0);
        }
    }
    void Start()
    {
        stage = PlayerPrefs.GetInt("stage");
    }
    void Update()
    {
        text.text = Mathf.RoundToInt(curScore).ToString();
        // Steps of 25 overshoot unless score is a multiple of 25, so the >= check clamps it: for
        // score 410, curScore goes 400, then 425, which becomes 410. A score of 0 matches at once,
        // so End is not called.
        if (curScore != score)
        {
            curScore += 25;
            if (curScore >= score)
            {
                gameObject.GetComponent<AudioSource>().Stop();
                curScore = score;
                FindObjectOfType<MoneyContrll>().End();
            }
        }
    }

    public void Map()
    {
        // count is read from "ct" only when duble is set; otherwise it keeps its serialized value.
        // With 0, Map replays the level and stores "ct" = 1. With any other value, it adds the
        // score, resets "ct" and loads "lvl".
        if(count == 0)
        {
            Replay();
            PlayerPrefs.SetInt("ct",1);
        }
        else
        {
            PlayerPrefs.SetFloat("score", allScore + score);
            // Stores loadedLevel - 1 as the reached stage, only ever raising it.
            if (stage < Application.loadedLevel)
            {
                PlayerPrefs.SetInt("stage", Application.loadedLevel - 1);
            }
            PlayerPrefs.SetInt("ct", 0);
            PlayerPrefs.SetFloat("sV", FindObjectOfType<GMenu>().Sound);
            LANRIDORFlurry.Instance.pEndTimedEvent("Play Level " + (Application.loadedLevel - 2));
            Application.LoadLevel("lvl");
        }
    }
    public void Replay()
    {
        PlayerPrefs.SetFloat("score", allScore + score);
        PlayerPrefs.SetFloat("sV", FindObjectOfType<GMenu>().Sound);
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// The 500 bonus is added only on a local-area connection, and before the count-up reaches the
    /// old score, so Update keeps climbing to the new value.
    /// </summary>
    public void GetMoney()
    {
        if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            LANRIDORFlurry.Instance.pSetEventStr("Get MOney Game");
            score += 500;
            FindObjectOfType<GMenu>().ReklamaReward();
        }
    }
}

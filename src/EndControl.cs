/*
 * Builds the end screen from saved preferences: Awake shows the score and the head, baby and dress
 * picked by stored indices, Start plays a sound through GMenu and starts staggered fireworks, and
 * Restart clears saved data before loading the menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class EndControl : MonoBehaviour
{
public GameObject[]button;
public Sprite[]sprite;
public GameObject[] Head;
public GameObject[] Baby;
public SpriteRenderer Dress;
public Sprite[] BabyDress;
public GameObject[]salut;
public Text score;
    
    // Use this for initialization
    void Awake() {

        score.text = PlayerPrefs.GetFloat("score").ToString();
        // One stored "gr" index selects from both Head and Baby, so the two arrays must stay in
        // the same order.
        Head[PlayerPrefs.GetInt("gr")].SetActive(true);
        Baby[PlayerPrefs.GetInt("gr")].SetActive(true);
        Dress.sprite = BabyDress[PlayerPrefs.GetInt("babyShop", 0)];

    }
    void Start () {
  
        FindObjectOfType<GMenu>().i = 0;
        FindObjectOfType<GMenu>().SoundPlay();
        StartCoroutine("Fierwork");
	}

	// Update is called once per frame
	void Update () {
	
	}

    public IEnumerator Fierwork()
    {
        salut[0].SetActive(true);
        yield return new WaitForSeconds(1);
        salut[1].SetActive(true);

        yield return new WaitForSeconds(1);
        salut[2].SetActive(true);
    }

    public void Restart()
    {
        FindObjectOfType<GMenu>().BClick();

        FindObjectOfType<GMenu>().ReklamaShow();
        PlayerPrefs.DeleteAll();
        // DeleteAll wipes every key, so the sound value is read back from GMenu and saved again.
        PlayerPrefs.SetFloat("sV", FindObjectOfType<GMenu>().Sound);
        Application.LoadLevel("menu");
    }
}

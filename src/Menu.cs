/*
 * Main menu that loads the saved volume "sV", shows the VK or FB link by system language, and
 * drives the sound toggle, play, social, rate and cross-promo buttons. Sound sets the click
 * source's volume every frame and is read by Music while scene 0 is loaded. It is saved to "sV"
 * before the "lvl" scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {
    private AudioSource MusicSource;
    public GameObject button;
    public GameObject[] VkFb;
    public Sprite[] sprite;
    public GameObject logo;
    public Sprite[] logoTexture;
    bool ru;
    public float Sound = 1f;
    public AudioSource buttonClick;
    public AudioClip click;
    public GameObject[] panel;
    public string Vk;
    public string Fb;
    public string rateURL;
    int lv;
    public GameObject show;
    private void Awake()
    {
        lv = PlayerPrefs.GetInt("lv");
        // Defaults to full volume 1 when nothing was saved.
        Sound = PlayerPrefs.GetFloat("sV", 1);

        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            ru = true;
            VkFb[0].SetActive(true);
        }
        else
        {
            VkFb[1].SetActive(true);
        }

        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
    }
    void Start () {
       
        // Sprite 0 marks sound on and sprite 1 sound off; SoundOff keeps the same mapping.
        if (Sound > 0)
        {
            button.GetComponent<Image>().overrideSprite = sprite[0];
        }
        else
        {
            button.GetComponent<Image>().overrideSprite = sprite[1];
        }
        // Starts the menu clip through the Music object that persists across scenes.
        FindObjectOfType<Music>().LevelCount();
    }

    void Update(){
        buttonClick.volume = Sound;
    }

    /// <summary>
    /// Sound is binary: any value above 0 becomes 0, otherwise it becomes 1, and the click plays
    /// only when turning sound on.
    /// </summary>
    public void SoundOff()
    {
        if (Sound > 0)
        {
            Sound = 0;
            button.GetComponent<Image>().overrideSprite = sprite[1];
        }
        else
        {
            Sound = 1;
            button.GetComponent<Image>().overrideSprite = sprite[0];
            BClick();
        }
    }

    public void Play()
    {
        StartCoroutine("PlayGame");
    }

    /// <summary>
    /// Plays the click, waits 0.2 s, then saves Sound and loads "lvl".
    /// </summary>
    IEnumerator PlayGame()
    {
        BClick();
        yield return new WaitForSeconds(0.2f);
        PlayerPrefs.SetFloat("sV", Sound);
        Application.LoadLevel("lvl");
           
    }

    public void VK()
    {
        LANRIDORFlurry.Instance.pSetEventStr("Tap VK");
        Application.OpenURL(Vk);
    }

    public void FB()
    {
        LANRIDORFlurry.Instance.pSetEventStr("Tap FB");
        Application.OpenURL(Fb);
    }

    public void BClick()
    {
        buttonClick.PlayOneShot(click);
    }

    public void RateOn()
    {
        LANRIDORFlurry.Instance.pSetEventStr("Tap Rate");
        Application.OpenURL(rateURL);
    }

    public void ReklamaCross()
    {
        Instantiate(show);
    }

    public GameObject bap;
    public float yy;
    bool down;
    public void MusicInfo()
    {
        if (!down)
        {
            down = true;
        }
    }

    public void MusicInfoExit()
    {
        if (down)
        {
            down = false;
        }
    }

}

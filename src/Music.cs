/*
 * Persistent music player kept across scenes by DontDestroyOnLoad. Each frame its volume follows
 * Menu.Sound in scene 0 and GMenu.Sound elsewhere.
 */
using UnityEngine;

public class Music : MonoBehaviour {
    public string VK;
    public string FB;
    public string RateUs;
    bool mus;
    bool map;
    public AudioClip[] clip;

    void Start () {
        VK = FindObjectOfType<Menu>().Vk;
        FB = FindObjectOfType<Menu>().Fb;
        RateUs = FindObjectOfType<Menu>().rateURL;
        DontDestroyOnLoad(gameObject);
    }
	
	
	void Update() {
        if (Application.loadedLevel == 0)
        {
            gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<Menu>().Sound;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
        }
    }

    public void LevelCount()
    {
        if (Application.loadedLevel == 0)
        {
            map = false;
            gameObject.GetComponent<AudioSource>().clip = clip[0];
            gameObject.GetComponent<AudioSource>().Play();
        }
        else
        {
            // map stays true until the menu scene resets it, so moving between other scenes does
            // not restart clip 1.
            if (map == false)
            {
                gameObject.GetComponent<AudioSource>().clip = clip[1];
                gameObject.GetComponent<AudioSource>().Play();
                map = true;
            }
        }
    }
}

/*
 * Praise pop-up. Awake picks one random index below spriteRu.Length and shows that Russian or
 * English sprite, and Start plays the clip at the same index, so spriteEng, clipRu and clipEng
 * need at least as many entries. Each frame it spins luch at 30 degrees per second and takes its
 * volume from GMenu.Sound.
 */
using UnityEngine;

public class Pohvala : MonoBehaviour {
    public Sprite[] spriteRu;
    public Sprite[] spriteEng;
    public GameObject[] image;
    public GameObject luch;
    public AudioClip[] clipRu;
    public AudioClip[] clipEng;
    int i;
    void Awake()
    {
        i = Random.Range(0, spriteRu.Length);
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            image[0].SetActive(true);
            image[0].GetComponent<SpriteRenderer>().sprite = spriteRu[i];
        }
        else
        {
            image[1].SetActive(true);
            image[1].GetComponent<SpriteRenderer>().sprite = spriteEng[i];
        }

    }
	
	// Update is called once per frame
	void Update () {
        luch.transform.Rotate(Vector3.forward * 30 * Time.deltaTime);
        gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
    }

    private void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(clipRu[i]);
        }
        else
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(clipEng[i]);
        }
    }
}

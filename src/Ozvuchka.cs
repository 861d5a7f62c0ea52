/*
 * Plays localized voice clips in sequence, with each PlaySound using the clip at count and then
 * advancing count. With fst set, the first clip plays automatically only while stored "fs" is 0,
 * which Start then sets to 1.
 */
using UnityEngine;

public class Ozvuchka : MonoBehaviour {
    public AudioClip[] clipRu;
    public AudioClip[] clipEng;
    public AudioSource source;
    public int count;
    public int ferst;
    public bool fst;
    void Awake()
    {
        source = gameObject.GetComponent<AudioSource>();
    }
    void Start()
    {
        if (fst)
        {
            ferst = PlayerPrefs.GetInt("fs", 0);
        }
        if (ferst == 0)
        {
            PlaySound();
            PlayerPrefs.SetInt("fs", 1);
        }
    }
	
	void LateUpdate ()
    {
        source.volume = FindObjectOfType<GMenu>().Sound;
	}

    public void PlaySound()
    {
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            source.PlayOneShot(clipRu[count]);
        }
        else
        {
            source.PlayOneShot(clipEng[count]);
        }
        count++;
    }
}

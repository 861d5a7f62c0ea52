/*
 * Alternates on each scene load: with "stg" at 0 it shows panels 0 and 2 and stores 1; with 1 it
 * shows panel 1 and stores 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ctrl : MonoBehaviour {
    public int stage;
    public  GameObject[] panel;
    public int soundLvl;

    void Awake()
    {
       stage = PlayerPrefs.GetInt("stg", 0);
        if (stage == 0)
        {
            panel[0].SetActive(true);
            panel[2].SetActive(true);
            PlayerPrefs.SetInt("stg", 1);
        }
        else if(stage == 1)
        {
            panel[1].SetActive(true);
            PlayerPrefs.SetInt("stg", 0);
        }
    }
}

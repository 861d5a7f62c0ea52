/*
 * Shows three coins 0.2 s apart on start, so money needs at least 3 entries. End stops every
 * coin's fall loop, and EndMenu calls it when its score count-up finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoneyContrll : MonoBehaviour {
    public GameObject[] money;

	void Start () {
        StartCoroutine("MoneyGo");
    }
	
    public IEnumerator MoneyGo()
    {
        money[0].SetActive(true);
        yield return new WaitForSeconds(0.2f);
        money[1].SetActive(true);
        yield return new WaitForSeconds(0.2f);
        money[2].SetActive(true);
    }

    public void End()
    {
        for (int i = 0; i < money.Length; i++)
        {
            money[i].GetComponent<Coint>().End();
        }
    }
}

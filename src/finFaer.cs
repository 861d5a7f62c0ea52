/*
 * Each time it is enabled, turns on three effect objects one second apart, and every frame sets
 * their AudioSource volume to GMenu's Sound value.
 */
using UnityEngine;
using System.Collections;

public class finFaer : MonoBehaviour 
{
	public GameObject[] effect;

	private void OnEnable()
	{
		StartCoroutine ("fire");
	}

	private void Update()
	{
		// The volume is read again every frame, so a change to Sound takes effect on the next
		// frame.
		effect [0].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
		effect [1].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
		effect [2].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
	}

	IEnumerator fire()
	{
		effect [0].SetActive (true);
		yield return new WaitForSeconds (1);
		effect [1].SetActive (true);
		yield return new WaitForSeconds (1);
		effect [2].SetActive (true);
	}
}

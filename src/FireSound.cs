/*
 * Each time the object is enabled, it shows three effect objects one after another for about a
 * second each and then disables itself. While it runs, Update keeps their audio volumes equal to
 * GMenu.Sound.
 */
using UnityEngine;
using System.Collections;

public class FireSound : MonoBehaviour {

	public GameObject[] effect;


	/// <summary>
	/// Runs on every enable, so re-activating the object restarts the sequence.
	/// </summary>
	void OnEnable(){
		StartCoroutine ("fire");
	}

	void Update(){
		// Needs at least three effects, each with an AudioSource, and a GMenu in the scene.
		effect [0].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
		effect [1].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
		effect [2].GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
	}

	IEnumerator fire(){
		effect [0].SetActive (true);
		yield return new WaitForSeconds (1);
		effect [0].SetActive (false);
		effect [1].SetActive (true);
		yield return new WaitForSeconds (1);
		effect [2].SetActive (true);
		effect [1].SetActive (false);
		yield return new WaitForSeconds (1);
		effect [2].SetActive (false);
		// Disabling its own object ends the cycle until something enables it again.
		gameObject.SetActive (false);
	}
}

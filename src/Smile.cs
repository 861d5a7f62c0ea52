/*
 * Parents the smile object to the chosen baby on load. It then shows the smile for one second with
 * clip 1, first after 4 seconds and then every 8 to 11 seconds.
 */
using UnityEngine;
using System.Collections;

public class Smile : MonoBehaviour {

	public GameObject smile;
	public float timer=4;

	void Start () {
		// Uses the "gr" preference to pick from EndControl.Baby on the object tagged "Player".
		smile.transform.parent = GameObject.FindGameObjectWithTag ("Player").GetComponent<EndControl> ().Baby [PlayerPrefs.GetInt ("gr")].transform;
	}

	void Update () {
		timer -= Time.deltaTime;
		if (timer<0) {
			StartCoroutine("SmileOn");
			// The int overload excludes the upper bound, so the wait is 8, 9, 10 or 11 seconds.
			timer = Random.RandomRange (8,12);
		}
	}

	public IEnumerator SmileOn(){
		FindObjectOfType<GMenu> ().i = 1;
		FindObjectOfType<GMenu> ().SoundPlay ();
		smile.SetActive (true);
		yield return new WaitForSeconds (1f);
		smile.SetActive (false);
	}
}

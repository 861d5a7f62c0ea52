using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the smile object for one second with GMenu clip 10, repeating every 8 to 11 seconds.
/// </summary>
public class SmileWught : MonoBehaviour {

	public GameObject smile;
	public float timer;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// The first appearance waits for the Inspector value of timer.
		timer -= Time.deltaTime;
		if (timer<0) {
			StartCoroutine("SmileOn");
			timer = Random.RandomRange (8,12);
		}


	}

	public IEnumerator SmileOn(){
		// Needs GMenu.Clip to hold at least 11 clips.
		FindObjectOfType<GMenu> ().i = 10;
		FindObjectOfType<GMenu> ().SoundPlay ();
		smile.SetActive (true);
		yield return new WaitForSeconds (1f);
		smile.SetActive (false);
	}
}

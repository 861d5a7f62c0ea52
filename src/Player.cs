/*
 * Walks the map character through the waypoints in target one at a time until it reaches index i,
 * then starts level i. Position is restored from "curi" on load. MapControll sets i and calls Go.
 * FixedUpdate moves one step per physics tick and advances curi on each waypoint reached.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public float dist;
	public GameObject curtarget;
	public GameObject[] target;


	public float speed;

	bool goForw;
	bool goBack;

	public int i;
	public int curi;
	void Start () {
		// -1 means no saved waypoint, so the start position is kept.
		curi = PlayerPrefs.GetInt ("curi",-1);
		if (curi != -1) {
						transform.position=target[curi].transform.position;
				}
	}

	void FixedUpdate () {
		if (curtarget != null) {
			// Squared distance; MoveTowards lands exactly on the target, so it reaches 0.
			dist = (transform.position - curtarget.transform.position).sqrMagnitude;
				}
		if (goForw == true) {
			transform.position = Vector3.MoveTowards (transform.position, curtarget.transform.position, speed*Time.deltaTime);
			if(curi < i && dist <= 0){
				curi ++;
				// For example, curi 1 and i 3 visits target[2] and then target[3], then loads
				// scene 5.
				if(curi >= i){ LevelStart (); }
				else{
					curtarget = target[curi+1];
				}
			}
				}


		if (goBack == true) {
			transform.position = Vector3.MoveTowards (transform.position, curtarget.transform.position, speed*Time.deltaTime);
			if(curi > i && dist <= 0){
				curi --;
				if(curi <= i){LevelStart ();}
				else{
					curtarget = target[curi-1];
				}
			}
				}

	}

	public void Go(){
		if (curi < i) { 
						// Forward walks use speed 2 and backward walks use speed 4; equal indices
						// start the level at once.
						speed = 2;
						curtarget = target [curi + 1];
						goForw = true;
		}
		else if (curi > i) {
			speed = 4;
			curtarget = target [curi - 1];
			goBack = true;
				}
		else if (curi == i) {
			LevelStart ();		
				}


	    }

	public void LevelStart(){
		LANRIDORFlurry.Instance.pBeginTimedEvent ("Play Level "+i.ToString());
		PlayerPrefs.SetInt ("curi", curi);
		PlayerPrefs.SetFloat ("score", FindObjectOfType<MapControll> ().score);
		FindObjectOfType<MapControll> ().go = false;
		PlayerPrefs.SetFloat ("sV", FindObjectOfType<GMenu> ().Sound);
		// Scene index i+2 matches GMenu's use of loadedLevel-2 as the map index.
		Application.LoadLevel (i+2);
	}

}

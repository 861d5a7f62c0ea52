/*
 * Holds a house's price, which MapControll compares against the player's score, and starts its
 * star animation.
 */
using UnityEngine;

public class HousMoney : MonoBehaviour {

	public float housMoney;
	public GameObject star;

	public void Ready(){
		// Called every frame by MapControll for the current stage's house.
		star.gameObject.GetComponent<Animator> ().enabled = true;
	}
}

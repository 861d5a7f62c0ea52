/*
 * Creates pref only when no object tagged "sound" already exists in the scene.
 */
using UnityEngine;

public class MP : MonoBehaviour {

	public GameObject pref;
	GameObject mus;

	void Awake(){
		mus=GameObject.FindGameObjectWithTag("sound");
		if(mus == null){
			Instantiate (pref);
		}
	}
}

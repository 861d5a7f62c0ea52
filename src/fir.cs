using UnityEngine;

public class fir : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Needs a GMenu in the scene every frame.
        gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
    }
}

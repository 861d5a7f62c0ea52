using UnityEngine;

public class Princess : MonoBehaviour {
    public GameObject eye;
    public float timer;
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        // The eye shows once timer drops below zero and hides at -0.3, giving a 0.3 s blink.
        timer -= Time.deltaTime;
        if (timer < 0)
        {
            eye.SetActive(true);
        } 
        if (timer <= - 0.3f)
        {
            eye.SetActive(false);
            // Integer Range(2,3) always returns 2, so blinks come every two seconds.
            timer = Random.RandomRange(2,3);
        }
    }
}

/*
 * A coin image falls each frame while fading in, and loops back to its start when it hits a
 * trigger tagged "Finish"; End stops the loop for good.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coint : MonoBehaviour {
    public float speed;
    Vector2 pos;
    bool go;
   
    bool end;
	// Use this for initialization
	void Start () {
        pos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        if (!end)
        {
            transform.Translate(Vector2.up * -speed * Time.deltaTime);
            // Adds 20/255 alpha per frame, so a coin reset to alpha 0 is opaque after about 13
            // frames.
            gameObject.GetComponent<Image>().color += new Color32(0, 0, 0, 20);
        }
    }

    void OnTriggerEnter2D (Collider2D col)
    {
        if(col.gameObject.tag == "Finish")
        {
            transform.localPosition = pos;
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
    }

    public void End()
    {
        transform.localPosition = pos;
        gameObject.SetActive(false);
        end = true;
    }
}

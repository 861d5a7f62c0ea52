/*
 * Counts contacts with circle-tagged objects, hiding each one and playing this object's
 * AudioSource. At 37 or more it swaps obj's sprite, advances PanelCtrlLeft, adds 500 points and
 * shows bonus, all once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nojnic : MonoBehaviour
{
    public GameObject obj;
    public Sprite sprite;
    public int count;
    bool end;
    public GameObject bonus;
    void Start()
    {
        
    }
    void Update()
    {
        if (count >=37 && !end)
        {
            obj.GetComponent<SpriteRenderer>().sprite = sprite;
            FindObjectOfType<PanelCtrlLeft>().NextStage();
            end = true;
            FindObjectOfType<PanelCtrlLeft>().allScore += 500;
            bonus.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "circle")
        {
            gameObject.GetComponent<AudioSource>().Play();
            // A circle is hidden as soon as it hits, so it can't add to count again while
            // inactive.
            col.gameObject.SetActive(false);
            count++;
        }
    }
}

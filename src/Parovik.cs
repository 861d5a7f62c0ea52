/*
 * Runs a rubbing stage. While inside a home-tagged trigger, ready is set and obj is shown with a
 * pulsing alpha. Moving faster than 10 units per second fills slider and fades pitno[0]. Speed is
 * measured each physics step and also mutes the sound when still. When slider reaches 1, the
 * object awards 500 points, returns to its start position, disables its collider and advances the
 * stage once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Parovik : MonoBehaviour
{
    public GameObject obj;
    bool fadeIn;
    float alfa;
    public byte spd;
    public bool par;
    public Slider slider;
    public float speed;
    Vector3 lastPos;
    public bool ready;
    public GameObject[] pitno;
    Vector2 stPos;
    bool pitnoDown;
    public GameObject fire;
    public GameObject bonus;
    void Start()
    {
        stPos = transform.localPosition;
    }
    void Update()
    {
        if (ready)
        {
            gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
            alfa = obj.gameObject.GetComponent<SpriteRenderer>().color.a;
            if (fadeIn)
            {
                // Pulses the steam sprite's alpha between 0 and 1 by spd per frame; fadeIn flips
                // direction at each end.
                obj.gameObject.GetComponent<SpriteRenderer>().color += new Color32(00, 00, 00, spd);
            }
            else
            {
                obj.gameObject.GetComponent<SpriteRenderer>().color -= new Color32(00, 00, 00, spd);
            }
            // The bounds are checked on alpha read before this frame's change, so it may step past
            // 0 or 1 before turning. With spd 5, each step is 5/255, about 51 frames per sweep.
            if (alfa <= 0)
            {
                fadeIn = true;
            }
            if (alfa >= 1)
            {
                fadeIn = false;
            }
        }
    }
    void FixedUpdate()
    {
        // Distance moved since the last step, divided by fixedDeltaTime. For example, 0.3 units in
        // a 0.02 s step gives 15, above the 10 threshold. lastPos starts at the origin, so the
        // first step measures from (0,0,0).
        speed = (transform.position - lastPos).magnitude / Time.fixedDeltaTime;
        lastPos = transform.position;
        if (speed > 0 && ready)
        {
            gameObject.GetComponent<AudioSource>().mute = false;
        }else if (speed==0)
        {
            gameObject.GetComponent<AudioSource>().mute = true;
        }
        if (speed > 10 && ready)
        {
            // At 0.005 per fast step, filling from 0 takes 200 steps, about 4 seconds at a 0.02 s
            // physics step.
            slider.value += 0.005f;
            pitno[0].GetComponent<SpriteRenderer>().color -= new Color32(0, 0, 0, 2);
            // pitnoDown makes the reward run once even while the slider stays at 1.
            if (slider.value >= 1 && !pitnoDown)
            {
                bonus.SetActive(true);
               FindObjectOfType<PanelCtrlLeft>().allScore += 500;
                pitno[0].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 0);
                slider.gameObject.SetActive(false);
                gameObject.GetComponent<CircleCollider2D>().enabled = false;
                transform.localPosition = stPos;
                pitnoDown = true;
                FindObjectOfType<PanelCtrlLeft>().NextStage();
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Leaving home clears ready, which stops progress and the alpha pulse and hides obj.
        if (col.gameObject.tag == "home"){ready = true; obj.SetActive(true); }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "home") { ready = false; obj.SetActive(false); }
    }
}

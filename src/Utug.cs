/*
 * Speed-driven progress like Parovik's, without the pulsing effect. Inside a home trigger, moving
 * faster than 10 units per second fills slider and makes pitno more opaque. At slider value 1 it
 * shows bonus, adds 500 points, sets pitno fully opaque, hides slider, returns to its start
 * position and advances the stage once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Utug : MonoBehaviour
{

    public Slider slider;
    public float speed;
    Vector3 lastPos;
    public bool ready;
    public GameObject pitno;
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
        
    }
    void FixedUpdate()
    {
        speed = (transform.position - lastPos).magnitude / Time.fixedDeltaTime;
        lastPos = transform.position;
        // Volume follows GMenu.Sound on every physics step, so a changed sound setting applies at
        // once.
        gameObject.GetComponent<AudioSource>().volume = FindObjectOfType<GMenu>().Sound;
        if (speed > 0 && ready)
        {
            gameObject.GetComponent<AudioSource>().mute = false;
        }
        else if (speed == 0)
        {
            gameObject.GetComponent<AudioSource>().mute = true;
        }
        if (speed > 10 && ready)
        {
            slider.value += 0.005f;
            // Each fast step adds 2/255 to alpha, so from 0 pitno is opaque after about 128 steps,
            // before the slider's 200.
            pitno.GetComponent<SpriteRenderer>().color += new Color32(0, 0, 0, 2);
            if (slider.value >= 1 && !pitnoDown)
            {
                bonus.SetActive(true);
                FindObjectOfType<PanelCtrlLeft>().allScore += 500;
                pitno.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                slider.gameObject.SetActive(false);
                // Only the local position is reset here, and the collider stays enabled, unlike in
                // Parovik.
                transform.localPosition = stPos;
                pitnoDown = true;
                FindObjectOfType<PanelCtrlLeft>().NextStage();
            }
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "home") { ready = true; }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "home") { ready = false; }
    }
}

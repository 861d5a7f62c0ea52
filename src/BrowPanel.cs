/*
 * Moves MovePanel vertically while a held flag is set. The four public methods set and clear the
 * flags, and Update translates MovePanel at 5 units per second on every frame a flag is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrowPanel : MonoBehaviour
{
    public GameObject MovePanel;
    bool up;
    bool down;
    void Start()
    {

        
    }
    void Update()
    {
        // up moves the panel down and down moves it up. With both flags set, the two moves cancel
        // out.
        if (up) { MovePanel.transform.Translate(Vector2.up * -5 * Time.deltaTime); }
        if (down) { MovePanel.transform.Translate(Vector2.up * 5 * Time.deltaTime); }
    }
    public void UpOn()
    {
        up = true;
    }
    public void UpOff()
    {
        up = false;
    }
    public void DownOn()
    {
        down = true;
    }
    public void DownOff()
    {
        down = false;
    }
}

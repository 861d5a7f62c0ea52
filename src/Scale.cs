/*
 * Pulses scale: OnEnable starts Up or Down according to `up`, and the two coroutines alternate
 * every `time` seconds while Update grows or shrinks x and y by ScaleValue per second. With time
 * 0.5 and ScaleValue 0.4, each phase changes scale by 0.2.
 */
using System.Collections;
using UnityEngine;

public class Scale : MonoBehaviour
{
    public float time;
    public float ScaleValue;
    bool move;

    //true - start by scaling up | false - start by scaling down
    public bool up;

    private void OnEnable()
    {
        if (up == false)
        {
            StartCoroutine("Down");
        }
        else
        {
            StartCoroutine("Up");
        }
    }

    void Update()
    {
        if (move == true)
        {
            transform.localScale += new Vector3(ScaleValue * Time.deltaTime, ScaleValue * Time.deltaTime, 0);
        }
        else
        {
            transform.localScale -= new Vector3(ScaleValue * Time.deltaTime, ScaleValue * Time.deltaTime, 0);
        }
    }
    public IEnumerator Up()
    {
        move = true;
        yield return new WaitForSeconds(time);
        StartCoroutine("Down");
    }
    public IEnumerator Down()
    {
        move = false;
        yield return new WaitForSeconds(time);
        StartCoroutine("Up");
    }
}

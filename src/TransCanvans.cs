/*
 * Slides the object in local space between its starting localPosition and that point offset by
 * (xx, yy), with x mirrored when left is set. Up and Down coroutines switch the target every
 * `time` seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TransCanvans : MonoBehaviour
{
    Vector2 pos;
    Vector2 EndPos;
    public float xx;
    public float yy;
    public bool left;
    public float speed;
    public float time;
    public bool move;
    void Awake()
    {
        pos = gameObject.transform.localPosition;
        if (left == false)
        {
            EndPos = new Vector2(pos.x + xx, pos.y + yy);
        }
        else
        {
            EndPos = new Vector2(pos.x - xx, pos.y + yy);
        }
    }
    void Start()
    {
        StartCoroutine("Up");
    }
    void Update()
    {
        if (move == true)
        {
            // MoveTowards caps each step at speed * deltaTime, so a short time can reverse before
            // the end is reached. For example, distance 100, speed 50 and time 1 cover only 50.
            transform.localPosition = Vector2.MoveTowards(transform.localPosition, EndPos, speed * Time.deltaTime);
        }
        else
        {
            transform.localPosition = Vector2.MoveTowards(transform.localPosition, pos, speed * Time.deltaTime);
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

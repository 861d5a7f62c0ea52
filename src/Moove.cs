/*
 * Rocks the object about its z axis at speed degrees per second, flipping direction every `time`
 * seconds through two coroutines that restart each other. The start is inverted: rot false starts
 * OnMoveLeft, which sets rot true and turns by +speed first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Moove : MonoBehaviour {
    public bool rot;
    public float speed;
    public float time;
	void Start () {
        if (rot == false)
        {
            StartCoroutine("OnMoveLeft");
        }
        else
        {
            StartCoroutine("OnMoveRight");
        }
    }
    void Update()
    {
        if(rot == true)
        {
            gameObject.transform.Rotate(Vector3.forward * speed * Time.deltaTime);
        }
        else
        {
            gameObject.transform.Rotate(Vector3.forward * -speed * Time.deltaTime);
        }
    }
    public IEnumerator OnMoveLeft()
    {
        rot = true;
        yield return new WaitForSeconds(time);
        StartCoroutine("OnMoveRight");
    }
    public IEnumerator OnMoveRight()
    {
        rot = false;
        yield return new WaitForSeconds(time);
        StartCoroutine("OnMoveLeft");
    }
}

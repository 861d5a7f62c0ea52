/*
 * An arrow that slides in world space between its start position and that point offset by (xx,
 * yy), switching target every `time` seconds through Up and Down coroutines that restart each
 * other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Strelka :MonoBehaviour {
    Vector2 pos;
    Vector2 EndPos;
    public float xx;
    public float yy;
    public bool left;
    public float speed;
    public float time;
    public bool move;
    /// <summary>
    /// Both endpoints are fixed once from the Awake position. For example, start (2, 1) with xx 3,
    /// yy 1 and left set gives EndPos (-1, 2).
    /// </summary>
    void Awake()
    {
        pos = gameObject.transform.position;
        if (left == false)
        {
            EndPos = new Vector2(gameObject.transform.position.x + xx, gameObject.transform.position.y + yy);
        }
        else
        {
            EndPos = new Vector2(gameObject.transform.position.x - xx, gameObject.transform.position.y + yy);
        }
    }
	void Start () {
        StartCoroutine("Up");
    }
    void Update()
    {
        if (move == true)
        {
            transform.position = Vector2.MoveTowards(transform.position, EndPos, speed * Time.deltaTime);
        }
        else
        {
            transform.position = Vector2.MoveTowards(transform.position, pos, speed * Time.deltaTime);
        }
    }
    /// <summary>
    /// Deactivating the object stops its coroutines, so OnEnable restarts the cycle whenever it is
    /// re-enabled.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine("Up");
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

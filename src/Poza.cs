/*
 * Holds a pose number and zeroes z rotation each frame, so it stays upright even when a parent
 * rotates.
 */
using UnityEngine;

public class Poza : MonoBehaviour {
    public int number;
	void Start () {
    }
    void LateUpdate()
    {
        gameObject.transform.rotation = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0);
    }
}

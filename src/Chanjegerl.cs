/*
 * A Unity component whose Start and Update are empty, so it adds no behavior.
 */
using UnityEngine;

public class Chanjegerl : MonoBehaviour
{
		
	private void Start ()
	{
	}
	
	private void Update ()
	{
	}
}

/*
 * Makes a sprite or UI image pulse by moving its alpha up and down every frame. Each frame it
 * reads the current alpha, adds or subtracts speed, and switches direction once the alpha it read
 * reaches 0 or 1. The `UI` flag chooses between the Image component and the SpriteRenderer
 * component on obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorA : MonoBehaviour {

	/// <summary>
	/// Starts false, so the first frames fade out.
	/// </summary>
	bool fadeIn;
	float alfa;

	public byte speed;
	public bool UI;

	public bool thisGameObject;

	public GameObject obj;


	void Start () {
		// With thisGameObject set, the object this script sits on replaces any obj assigned in the
		// Inspector.
		if (thisGameObject) {
						obj = gameObject;
				}
	}

	void Update () {
		if (!UI) {
			// The alpha is read before this frame's change, so the direction flips one frame after
			// the bound is crossed.
			alfa = obj.gameObject.GetComponent<SpriteRenderer> ().color.a;
		}

		else {
			alfa = obj.gameObject.GetComponent<Image> ().color.a;
		}
		if (fadeIn) {
			if (!UI) {
				// The Color32 becomes a Color with alpha speed/255. With speed 5 that is about
				// 0.0196 per frame, or roughly 51 frames from 0 to 1.
				obj.gameObject.GetComponent<SpriteRenderer> ().color += new Color32 (0, 0, 0, speed);
			}
			else {
				obj.gameObject.GetComponent<Image> ().color += new Color32 (0, 0, 0, speed);
			}
		} 
		else {
			if (!UI) {
				obj.gameObject.GetComponent<SpriteRenderer> ().color -= new Color32 (0, 0, 0, speed);
			}
			else {
				obj.gameObject.GetComponent<Image> ().color -= new Color32 (0, 0, 0, speed);
			}
		}

		if (alfa <= 0) {
			fadeIn = true;		
		}
		if (alfa >= 1) {
			fadeIn = false;		
		}
	}
}

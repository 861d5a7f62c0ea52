/*
 * Runs a three-second countdown between screens and, on Awake, sets five logo images: even sprite
 * indices for French and odd ones otherwise. Chanje swaps panels back to editing and hides this
 * object. Final plays a click and starts fin, which starts the counter and shows panel 4, then
 * after three seconds swaps panel 6 for panel 5, hides this object and shows panel 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Sudiy : MonoBehaviour 
{
	public GameObject[] panel;
	private bool counting;
	public Text Tim;
	private float timer = 3;
	public Image[] logo;
	public Sprite[] sprite;

	private void Awake()
	{
		if(Application.systemLanguage == SystemLanguage.French)
		{
			logo[0].sprite = sprite[0];
			logo[1].sprite = sprite[2];
			logo[2].sprite = sprite[4];
			logo[3].sprite = sprite[6];
			logo[4].sprite = sprite[8];
		}
		else
		{
			logo[0].sprite = sprite[1];
			logo[1].sprite = sprite[3];
			logo[2].sprite = sprite[5];
			logo[3].sprite = sprite[7];
			logo[4].sprite = sprite[9];
		}
	}

	private void Start () 
	{	
		
	}

	/// <summary>
	/// The counter only runs after fin sets counting and stops at zero. It shows the rounded value,
	/// so 2.6 seconds left shows "3".
	/// </summary>
	private void Update () 
	{	
		if( counting && timer > 0)
		{
			// The timer can end slightly below zero, such as -0.01, which still rounds to "0".
			timer -= Time.deltaTime;
		}
		// This runs every frame, even before counting starts, so the text shows "3" until fin
		// begins.
		Tim.text = Mathf.RoundToInt(timer).ToString();
	}

	public void Chanje()
	{
		FindObjectOfType<GMenu>().BClick();
		panel[2].SetActive(false);
		panel[3].SetActive(true);
		panel[0].SetActive(true);
		gameObject.SetActive(false);
	}

	public void Final()
	{
		FindObjectOfType<GMenu>().BClick();
		StartCoroutine("fin");
	}

	IEnumerator fin()
	{
		FindObjectOfType<GMenu>().i = 1;
		FindObjectOfType<GMenu>().SoundPlay();
		counting = true;
		panel[3].SetActive(false);
		panel[4].SetActive(true);
		// WaitForSeconds uses scaled time, as the deltaTime countdown does, so the panel change
		// comes about when the counter reaches zero.
		yield return new WaitForSeconds(3);
		panel[6].SetActive(false);
		panel[5].SetActive(true);
		gameObject.SetActive(false);
		panel[1].SetActive(true);
	}
}

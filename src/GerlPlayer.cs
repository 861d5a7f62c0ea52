/*
 * Rebuilds the player's outfit when enabled from the five sprite names Controll5 saved under a, s,
 * d, e and h. It activates the final object first, then matches each name by linear scan against
 * its sprite array and fills slots 0 to 4. With no matching name, a slot keeps its current sprite.
 * Awake separately picks the logo by system language.
 */
using UnityEngine;

public class GerlPlayer : MonoBehaviour 
{
	public SpriteRenderer[] dress;
	public Sprite[] accesMass, shoseMass, dressMass, elemMass, headMass;
	string dressName,shoseName,elemName,accesName,headName;
	public GameObject final;
	public SpriteRenderer logo;
	public Sprite[] sprite;

	private void Awake()
	{
		if(Application.systemLanguage == SystemLanguage.French)
		{
			logo.sprite = sprite[0];
		}
		else
		{
			logo.sprite = sprite[1];
		}
	}

	void OnEnable()
	{
		accesName = PlayerPrefs.GetString("a");
		shoseName = PlayerPrefs.GetString("s");
		dressName = PlayerPrefs.GetString("d");
		elemName = PlayerPrefs.GetString("e");
		headName = PlayerPrefs.GetString("h");
		final.SetActive (true);
		DressOn ();
	}

	private void DressOn()
	{
		for(int j = 0; j < accesMass.Length; j++)
		{
			if(accesMass[j].name == accesName)
			{
				dress[0].sprite = accesMass[j];
				// Controll5 set order 1 or 5 by item index; here it is 1 or 6, chosen by sprite
				// name.
				if(accesName == "subject_5" || accesName == "subject_6")
					dress[0].sortingOrder = 1;
				else
					dress[0].sortingOrder = 6;
			}
		}
		for(int j = 0; j < shoseMass.Length; j++)
		{
			if(shoseMass[j].name == shoseName)
			{
				dress[1].sprite = shoseMass[j]; 
			}
		}
		for(int j = 0; j < dressMass.Length; j++)
		{
			if(dressMass[j].name == dressName)
			{
				dress[2].sprite = dressMass[j]; 
			}
		}
		for(int j = 0; j < elemMass.Length; j++)
		{
			if(elemMass[j].name == elemName)
			{
				dress[3].sprite = elemMass[j]; 
			}
			// This check sits outside the name match, so it runs on every pass and depends only on
			// elemName; with an empty elemMass the order is never set.
			if(elemName == "acc_1" || elemName == "acc_2")
				dress[3].sortingOrder = 1;
			else
				dress[3].sortingOrder = 6;
		}
		for(int j = 0; j < headMass.Length; j++)
		{
			if(headMass[j].name == headName)
			{
				dress[4].sprite = headMass[j]; 
			}
		}
	}
}

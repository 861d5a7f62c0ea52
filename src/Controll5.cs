/*
 * Drives a dress-up screen from mouse clicks. A tap on a collider tagged "button" selects one of
 * five categories, and a tap on one tagged "instr" applies an item sprite from that category to
 * the matching renderer. Each applied item's sprite name is saved in PlayerPrefs under a
 * one-letter key and sent to an analytics call, and GerlPlayer later reads those keys back. Some
 * items carry a child object: while it is active, tapping the item hides it and calls
 * ReklamaReward. Once all five categories have had a pick, panel 1 gives way to panel 2, and
 * Finish and Replay then show the result panels or clear saved data and reload scene 0.
 */
using UnityEngine;

public class Controll5 : MonoBehaviour {

	/// <summary>
	/// Index of the selected category, parsed from the button collider's name: 0 accessories, 1
	/// shoes, 2 dress, 3 elements, any other value head.
	/// </summary>
	private int number;
	private int item;
	public SpriteRenderer [] all;
	public GameObject currPanel;
	public Sprite[] accesSprite;
	public Sprite[] shoseSprite;
	public Sprite[] dressSprite;
	public Sprite[] elementsSprite;
	public Sprite[] headSprite;
	public SpriteRenderer curSprite;
	public GameObject buttonSvet;
	/// <summary>
	/// Each flag is set once its category has had an item applied, and all five together open panel
	/// 2.
	/// </summary>
	public bool acc, sh, dr, elem , hd;
	public GameObject[] panel;
	public GameObject[] panelDress;
	private bool end;
	public GameObject recl;

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Vector2 clickPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hitcol = Physics2D.Raycast(clickPoint, Vector2.zero);  
			if( hitcol.collider != null && hitcol.collider.gameObject.tag == "button")
			{
				// The old category's panel is hidden before number changes; if the name does not
				// parse, TryParse sets number to 0.
				panelDress[number].SetActive(false);
				int.TryParse(hitcol.collider.name,out number);                
				panelDress[number].SetActive(true);
				currPanel = panel[number];
				buttonSvet.transform.localPosition = hitcol.collider.transform.localPosition;

			}
			if((hitcol.collider != null && hitcol.collider.gameObject.tag == "instr"))
			{
				FindObjectOfType<GMenu>().i = 0;
				FindObjectOfType<GMenu>().SoundPlay();
				// The item index comes from the tapped object's name, so a collider named "3"
				// picks index 3 of the category's sprite array.
				int.TryParse(hitcol.collider.gameObject.name,out item);
				if(number == 0)
				{
					acc = true;
					// Accessory items 2 and 3 get sorting order 1, every other accessory gets 5.
					if(item == 2 || item == 3)
						all[0].sortingOrder = 1;
					else
						all[0].sortingOrder = 5;
					// For these items the child at index 0 is checked; the reward call happens
					// only while it is still active, and the sprite is applied either way.
					if(item == 2 || item == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					// Saved by sprite name, not index, so GerlPlayer can find the sprite by
					// matching names.
					all[0].sprite = accesSprite[item];
					LANRIDORFlurry.Instance.pSetEventKeyVal("Accessrires",accesSprite[item].name);
					PlayerPrefs.SetString("a", accesSprite[item].name);}
				else if(number == 1)
				{
					sh = true;
					if(item == 2 || item == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[1].sprite = shoseSprite[item];
					PlayerPrefs.SetString("s", shoseSprite[item].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Shoes",shoseSprite[item].name);
				}
				else if(number == 2)
				{
					dr = true;
					// For the dress category, items 1 and 2 carry the child object.
					if(item == 1 || item == 2)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[2].sprite = dressSprite[item];
					PlayerPrefs.SetString("d",dressSprite[item].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Dress",dressSprite[item].name);
				}
				else if(number == 3)
				{
					elem = true;
					// Element items 0 and 5 get sorting order 1, others 5.
					if(item == 0 || item == 5)
						all[3].sortingOrder = 1;
					else
						all[3].sortingOrder = 5;
					if(item == 1 || item == 8 || item == 9)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[3].sprite = elementsSprite[item];
					PlayerPrefs.SetString("e",elementsSprite[item].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Elements",elementsSprite[item].name);
				}
				else
				{
					// Any category number other than 0 to 3 lands here.
					hd = true;
					if(item == 3 || item == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[4].sprite = headSprite[item];
					PlayerPrefs.SetString("h",headSprite[item].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Haer",headSprite[item].name);
				}
			}
			// Checked on every click that hits a collider, so once all five flags are set, each
			// later hit repeats this panel swap.
			if(hitcol.collider != null && acc && sh && dr && elem && hd)
			{
				panel[1].SetActive(false);
				panel[2].SetActive(true);
			}
		}
	}

	public void Bloknot()
	{
		FindObjectOfType<GMenu>().BClick();
		panel[0].SetActive(true);
	}

	/// <summary>
	/// Plays the Ozvuchka sound, then hides panels 2 and 3 and shows panels 4 and 5.
	/// </summary>
	public void Finish()
	{
		FindObjectOfType<Ozvuchka>().PlaySound();
		panel [2].SetActive (false);
		panel [3].SetActive (false);
		panel [4].SetActive (true);
		panel [5].SetActive (true);
	}

	/// <summary>
	/// Erases every PlayerPrefs key, including the saved picks and the scores Final reads, then
	/// reloads scene 0.
	/// </summary>
	public void Replay()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
	}
}

using UnityEngine;

/// <summary>
/// Handles clicks on category buttons (tag "button") and on items (tag "instr"). Each collider's
/// name must parse as an array index.
/// </summary>
public class Controll5 : MonoBehaviour {

	private int number;
	private int name;
	public SpriteRenderer [] all;
	public GameObject currPanel;
	public Sprite[] accesSprite;
	public Sprite[] shoseSprite;
	public Sprite[] dressSprite;
	public Sprite[] elementsSprite;
	public Sprite[] headSprite;
	public SpriteRenderer curSprite;
	public GameObject buttonSvet;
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
				// The old category panel is hidden before number is overwritten. A name that fails
				// to parse sets number to 0.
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
				// The item collider's name is its index into the current category's sprite array.
				// An unparsable name gives 0.
				int.TryParse(hitcol.collider.gameObject.name,out name);
				if(number == 0)
				{
					acc = true;
					if(name == 2 || name == 3)
						all[0].sortingOrder = 1;
					else
						all[0].sortingOrder = 5;
					// The first child of an ad-locked item marks the lock. The reward runs only
					// while that child is active, so it runs once per item.
					if(name == 2 || name == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[0].sprite = accesSprite[name];
					LANRIDORFlurry.Instance.pSetEventKeyVal("Accessrires",accesSprite[name].name);
					// GerlPlayer reads keys a, s, d, e and h back and matches them by sprite name,
					// so names must stay unique within each array.
					PlayerPrefs.SetString("a", accesSprite[name].name);}
				else if(number == 1)
				{
					sh = true;
					if(name == 2 || name == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[1].sprite = shoseSprite[name];
					PlayerPrefs.SetString("s", shoseSprite[name].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Shoes",shoseSprite[name].name);
				}
				else if(number == 2)
				{
					dr = true;
					if(name == 1 || name == 2)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[2].sprite = dressSprite[name];
					PlayerPrefs.SetString("d",dressSprite[name].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Dress",dressSprite[name].name);
				}
				else if(number == 3)
				{
					elem = true;
					if(name == 0 || name == 5)
						all[3].sortingOrder = 1;
					else
						all[3].sortingOrder = 5;
					if(name == 1 || name == 8 || name == 9)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[3].sprite = elementsSprite[name];
					PlayerPrefs.SetString("e",elementsSprite[name].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Elements",elementsSprite[name].name);
				}
				else
				{
					hd = true;
					if(name == 3 || name == 4)
					{
						recl = hitcol.collider.gameObject.transform.GetChild(0).gameObject;
						if(recl.active)
						{
							recl.SetActive(false);
							FindObjectOfType<GMenu>().ReklamaReward();
						}
					}
					all[4].sprite = headSprite[name];
					PlayerPrefs.SetString("h",headSprite[name].name);
					LANRIDORFlurry.Instance.pSetEventKeyVal("Haer",headSprite[name].name);
				}
			}
			// The flags never reset here, so once all five categories are picked, any later hit
			// shows the next panel.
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

	public void Finish()
	{
		FindObjectOfType<Ozvuchka>().PlaySound();
		panel [2].SetActive (false);
		panel [3].SetActive (false);
		panel [4].SetActive (true);
		panel [5].SetActive (true);
	}

	public void Replay()
	{
		// Clears every saved choice and score before reloading the first scene.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
	}
}

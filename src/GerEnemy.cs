/*
 * Dresses a rival character when enabled. It takes cur1 or cur2 from ChanjeControll depending on
 * gerl2, copies four Fin* names from that object's GerlStart, and applies sprites whose names
 * match. Each category is a linear scan: if several sprites share a name, the last one wins, and
 * with no match the renderer keeps its sprite.
 */
using UnityEngine;

public class GerEnemy : MonoBehaviour 
{
	public SpriteRenderer[] dress;
	public Sprite[] dressMass;
	public Sprite[] shoseMass;
	public Sprite[] instrMass;
	public Sprite[] accesMass;
	string dressName,shoseName,instrName,accesName;
	GameObject cur;
	public bool gerl2;

	void OnEnable()
	{
		if(!gerl2)
			cur = FindObjectOfType<ChanjeControll>().cur1;
		else
			cur = FindObjectOfType<ChanjeControll>().cur2;
		dressName = cur.GetComponent<GerlStart>().FinDress;
		shoseName = cur.GetComponent<GerlStart>().FinShose;
		instrName = cur.GetComponent<GerlStart>().FinInst;
		accesName = cur.GetComponent<GerlStart>().FinAcces;
		DressOn ();
	}

	private void Start () 
	{
		
	}

	private void Update () 
	{
		
	}

	private void DressOn()
	{
		for(int j = 0; j < dressMass.Length; j++)
		{
			if(dressMass[j].name == dressName )
			{
				// Slots 0 to 3 take the dress, shoes, instr and accessory sprites in that order,
				// unlike GerlPlayer's slot order.
				dress[0].sprite = dressMass[j]; 
			}
		}
		for(int j = 0; j < shoseMass.Length; j++)
		{
			if(shoseMass[j].name == shoseName )
			{
				dress[1].sprite = shoseMass[j];
			}
		}
		for(int j = 0; j < instrMass.Length; j++)
		{
			if(instrMass[j].name == instrName)
			{
				dress[2].sprite = instrMass[j]; 
			}
		}
		for(int j = 0; j < accesMass.Length; j++)
		{
			if(accesMass[j].name == accesName)
			{
				dress[3].sprite = accesMass[j]; 
			}
		}
	}
}

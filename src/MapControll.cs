/*
 * Drives the level map. Awake loads the stage and score and picks localized sprites. Clicking a
 * house tagged "home" checks the score against its HousMoney price. If the score is enough, Player
 * walks to that house and starts the level; otherwise a panel shows the shortfall. The `go` flag
 * blocks new clicks while a walk or that panel is pending. GetMoney adds 500 coins, then triggers
 * a reward ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MapControll : MonoBehaviour {

	bool ru;
	public int stage;
	public int curStage;
	public float score;
	public Text Score;
	public GameObject player;

	public GameObject[] home;
	public GameObject[] svet;
	public GameObject[] number;

	/// <summary>
	/// panel[0] shows the shortfall and offers GetMoney.
	/// </summary>
	public GameObject[] panel;

	public Sprite[] sprite;
	public GameObject[] obj;

	int num;
	public int curnum;


	GameObject curHome;
	public bool go;
	public Text nideMoney;
	public Text forLevel;

	public GameObject bayEffect;
	bool bay;


	void Awake () {
		stage = PlayerPrefs.GetInt ("stage");
		score = PlayerPrefs.GetFloat ("score");
		if (Application.systemLanguage == SystemLanguage.Russian) {
			// Even sprite indices are used for Russian and odd ones for other languages, across
			// obj[0..2].
			obj[0].GetComponent<SpriteRenderer>().sprite = sprite[0];
			obj[1].GetComponent<Image>().sprite = sprite[2];
			obj[2].GetComponent<Image>().sprite = sprite[4];
			ru = true;
				}
		else{
			obj[0].GetComponent<SpriteRenderer>().sprite = sprite[1];
			obj[1].GetComponent<Image>().sprite = sprite[3];
			obj[2].GetComponent<Image>().sprite = sprite[5];
		}
	}

	void Start () {
		Proverka ();
	}

	void Update () {
		Score.text = Mathf.RoundToInt (score).ToString ();
		GetComponent<AudioSource> ().volume = FindObjectOfType<GMenu> ().Sound;
		// A pending move or open panel (go true) ignores clicks.
		if (Input.GetMouseButtonDown (0)&&go==false) {
			Ray vector = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.Raycast(vector.origin,vector.direction);
			if(hit.collider!=null&&hit.collider.gameObject.tag == "home"){
				FindObjectOfType<GMenu>().BClick();
				curHome = hit.collider.gameObject;
				// House objects are named by their map index; a name that fails to parse leaves
				// curnum at 0.
				int.TryParse(hit.collider.gameObject.name,out curnum);
				ProverkaMoney();
				go = true;
			}
			if(hit.collider!=null&&hit.collider.gameObject.tag == "VkFb"){
				VkFb();
			}
		}
		// Needs stage < home.Length, and each house needs HousMoney and ColorA. The current
		// house's star and pulse are re-enabled every frame.
		home [stage].GetComponent<HousMoney> ().Ready ();
		home [stage].GetComponent<ColorA> ().enabled = true;

	}

	public void Proverka(){
		for (int i = 0; i<home.Length; i++) {
			// Houses with index ≤ stage are lit fully opaque; the others keep the color set on the
			// object.
			int.TryParse(home[i].name,out num);
			if(stage >=num){		
			home[i].GetComponent<SpriteRenderer>().color= new Color32(255, 255, 255, 255);			
			}			
		}
	}

	public void ProverkaMoney(){
		if (score >= curHome.GetComponent<HousMoney> ().housMoney) {
			curHome.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);	
			Move();
			FindObjectOfType<GMenu> ().i = 1;
			FindObjectOfType<GMenu> ().SoundPlay ();
				}
		else if (score < curHome.GetComponent<HousMoney> ().housMoney) {
			panel[0].SetActive(true);
			// Shows the coins still missing. For example, score 300 and price 800 shows 500.
			nideMoney.text=(curHome.GetComponent<HousMoney>().housMoney - score).ToString();
			// Shown one-based, so house index 2 reads as 3.
			forLevel.text =(curnum +1).ToString();
			go = false;
				}
	}

	public void VkFb(){
		if (ru) {
			FindObjectOfType<GMenu> ().onVK ();		
				}
		else{
			FindObjectOfType<GMenu>().onFB ();		
		}
	}

	public void Move(){
		int i;
		// The house name gives Player the target waypoint index.
		int.TryParse (curHome.name, out i);
		player.GetComponent<Player> ().i = i;
		player.GetComponent<Player> ().Go ();
	}

	public void CloseGetMoney(){
		panel [0].SetActive (false);
		go = false;
	}

	public void GetMoney(){
		// bay blocks repeat grants until the coroutine ends two seconds later.
		if (bay == false) {
			LANRIDORFlurry.Instance.pSetEventStr ("Get MOney Map");
			FindObjectOfType<GMenu> ().i = 0;
			FindObjectOfType<GMenu> ().SoundPlay ();
			bay = true;
			go = false;
			StartCoroutine ("Get");
			bayEffect.SetActive (true);
				}
	}

	public IEnumerator Get(){
		panel[0].SetActive (false);
		score += 500;
		// Recomputes the shortfall, so a shortfall of 500 drops to 0 and one of 200 shows -300.
		nideMoney.text=(curHome.GetComponent<HousMoney>().housMoney - score).ToString();
		yield return new WaitForSeconds(2);
		bayEffect.SetActive (false);
		bay = false;
		FindObjectOfType<GMenu> ().ReklamaReward();
		go = false;
	}

}

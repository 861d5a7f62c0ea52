/*
 * Hub for in-level menus and shared audio. Awake takes the share and rate links from the Music
 * object and starts Heyzap. Start restores the sound level and progress from PlayerPrefs. Update
 * pushes Sound into the click and clip AudioSources every frame. Other scripts set `i` and call
 * SoundPlay to play a chosen clip. Scene changes save "sV" first so the next scene's Start can
 * read it, and the ad methods instantiate the ad prefabs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GMenu : MonoBehaviour {

	public bool VKFB;

	public static GMenu GM;
	private AudioSource MusicSource;
	public AudioSource ClipSource;
	public AudioClip[] Clip;
	public AudioClip curClip;

	public GameObject MusicButton;
	public Sprite[] sprite;

	/// <summary>
	/// Treated as 0 for muted and 1 for on. Other scripts copy it into their own AudioSources.
	/// </summary>
	public float Sound;
	/// <summary>
	/// Index into Clip used by SoundPlay; callers set it just before the call.
	/// </summary>
	public int i;

	public GameObject[] panel;
	public AudioSource buttonClick;
	public AudioClip click;

	public string rateURL;
	public string Vk;
	public string Fb;
	public GameObject[] VkFb;

	public float time;
	public int t;

	public GameObject showPref;
	public GameObject crossPref;
	public GameObject rewardPref;

	bool recl;

	public int st;
	public int lvl;

	void Awake(){
		if (VKFB) {
			if(Application.systemLanguage == SystemLanguage.Russian){
				// Index 0 is shown for a Russian system language and index 1 for any other
				// language.
				VkFb[0].SetActive(true);
			}
			else{
				VkFb[1].SetActive(true);
			}
		}
		// Needs a Music object in the scene, which MP creates if none is tagged "sound".
		FindObjectOfType<Music> ().LevelCount ();
		Vk = FindObjectOfType<Music>().VK;
		Fb = FindObjectOfType<Music>().FB;
		rateURL = FindObjectOfType<Music>().RateUs;
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
	}
	void Start () {
		t = 1;
		// A missing "sV" key reads as 0, which means muted.
		Sound = PlayerPrefs.GetFloat ("sV");
		st = PlayerPrefs.GetInt ("stage");
		// Levels load as scene i+2 (see Player.LevelStart), so lvl is one past the current level's
		// map index.
		lvl = Application.loadedLevel-1;
		if(Sound == 0){
			MusicButton.GetComponent<Image> ().overrideSprite = sprite [1];
		}
		else{
			MusicButton.GetComponent<Image> ().overrideSprite = sprite [0];
		}

	}

	void Update () {
		buttonClick.volume = Sound;
		ClipSource.volume = Sound;

	}

	public void SoundOff(){
		// Any positive level turns sound off; from 0 it turns fully on and plays the click.
		if (Sound > 0) {
						Sound = 0;
			MusicButton.GetComponent<Image> ().overrideSprite = sprite [1];
				}
		else{
			Sound = 1;
			MusicButton.GetComponent<Image>().overrideSprite = sprite[0];
			BClick();
		}

	}

	public void SoundPlay(){
		ClipSource.clip = Clip[i];
		ClipSource.Play ();
	}

	public void RateOn(){
		LANRIDORFlurry.Instance.pSetEventStr ("Tap Rate Home");
		Application.OpenURL(rateURL);
	}

	public void BClick(){
		buttonClick.PlayOneShot (click);
	}

	public void GoToMap(){

		LANRIDORFlurry.Instance.pSetEventStr ("Home Button Level "+(Application.loadedLevel-2).ToString());
		BClick ();
		// Advances the saved stage only when the current level is the newest one reached. For
		// example, at scene 5 with st 3 the stage becomes 4.
		if (st == Application.loadedLevel - 2) {
						PlayerPrefs.SetInt ("stage", lvl);
				}
		PlayerPrefs.SetFloat ("sV", Sound);
		Application.LoadLevel ("lvl");
	}

	public void GoToMenu(){
		LANRIDORFlurry.Instance.pSetEventStr ("Tap Home MS");
		BClick ();
		// Needs both a Player and a MapControll in the scene, or FindObjectOfType returns null.
		PlayerPrefs.SetInt ("curi", FindObjectOfType<Player> ().curi);
		PlayerPrefs.SetFloat ("score", FindObjectOfType<MapControll> ().score);
		PlayerPrefs.SetFloat ("sV", Sound);
		Application.LoadLevel ("menu");
	}

	public void onVK(){
		LANRIDORFlurry.Instance.pSetEventStr ("Tap VK Home");
		Application.OpenURL (Vk);
	}

	public void onFB(){
		LANRIDORFlurry.Instance.pSetEventStr ("Tap FB Home");
		Application.OpenURL (Fb);
	}

	public void ReklamaCross(){
		Instantiate (crossPref);
	}

	public void ReklamaShow(){
		Instantiate (showPref);
	}

	/// <summary>
	/// Instantiates rewardPref; MapControll.Get calls this after awarding coins.
	/// </summary>
	public void ReklamaReward(){
				
				Instantiate (rewardPref);
		
	}
}

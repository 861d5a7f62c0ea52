/*
 * Shows the end ranking when enabled. It reads the player's score and two other scores from
 * PlayerPrefs, then places three characters, picks a logo and medal sprites, and sets the Ozvuchka
 * count before playing its sound. Keys that were never saved read as 0, so with nothing stored the
 * first branch is taken.
 */
using UnityEngine;

public class Final : MonoBehaviour 
{
	public GameObject[] gerl;
	public int plscore;
	private int g1score;
	private int g2score;
	public SpriteRenderer logo;
	public Sprite[] logoFinal;
	public Sprite[] medal;
	public SpriteRenderer[] gerlMedal;
	public GameObject fire;
	public GameObject panel;

	private void OnEnable()
	{
		panel.SetActive (true);
		plscore = PlayerPrefs.GetInt("plscore");
		g1score = PlayerPrefs.GetInt("g1Score");
		g2score = PlayerPrefs.GetInt("g2Score");
		Position ();
		fire.SetActive (true);
	}

	public void Position()
	{
		// A tie goes to the player: plscore 5 and g2score 5 take this branch whatever g1score is.
		if(plscore >= g2score)
		{
			gerl[0].transform.localPosition = new Vector2(-0.45f,0.85f);
			gerl[1].transform.localPosition = new Vector2(-3.85f,0f);
			gerl[2].transform.localPosition = new Vector2(3.25f,0.35f);
			// French systems use logoFinal 0 to 2 and all others 3 to 5, one entry per branch.
			if(Application.systemLanguage == SystemLanguage.French)
				logo.sprite = logoFinal[0];
			else
				logo.sprite = logoFinal[3];
			gerlMedal[0].sprite = medal [0];
			gerlMedal[1].sprite = medal [2];
			gerlMedal[2].sprite = medal [1];
			// The count is 1, 2 or 3 depending on the branch, set before PlaySound is called.
			FindObjectOfType<Ozvuchka> ().count = 1;
			FindObjectOfType<Ozvuchka> ().PlaySound ();
		}
		else if(plscore >= g1score && plscore < g2score)
		{
			gerl[0].transform.localPosition = new Vector2(3.25f,0.35f);
			gerl[1].transform.localPosition = new Vector2(-3.85f,0f);
			gerl[2].transform.localPosition = new Vector2(-0.45f, 0.85f);
			if(Application.systemLanguage == SystemLanguage.French)
				logo.sprite = logoFinal[1];
			else
				logo.sprite = logoFinal[4];
			gerlMedal [0].sprite = medal [1];
			gerlMedal [1].sprite = medal [2];
			gerlMedal [2].sprite = medal [0];
			FindObjectOfType<Ozvuchka> ().count = 2;
			FindObjectOfType<Ozvuchka> ().PlaySound ();
		}
		else
		{
			gerl[0].transform.localPosition = new Vector2(-3.85f,0f);
			gerl[1].transform.localPosition = new Vector2(3.25f,0.35f);
			gerl[2].transform.localPosition = new Vector2(-0.45f, 0.85f);
			if(Application.systemLanguage == SystemLanguage.French)
				logo.sprite = logoFinal[2];
			else
				logo.sprite = logoFinal[5];
			gerlMedal[0].sprite = medal [2];
			gerlMedal[1].sprite = medal [1];
			gerlMedal[2].sprite = medal [0];
			FindObjectOfType<Ozvuchka> ().count = 3;
			FindObjectOfType<Ozvuchka> ().PlaySound ();
		}
	}
}

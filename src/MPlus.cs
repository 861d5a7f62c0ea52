/*
 * Floating reward label: it picks a localized sprite, then each frame rises and shrinks by 0.01
 * per axis until x scale reaches 0.3 and hides itself. GControll1.MoneyPlus resets scale to 1
 * before reuse.
 */
using UnityEngine;
using UnityEngine.UI;

public class MPlus : MonoBehaviour {
    public GameObject sp;
    public Sprite[] sprite;
    void Awake()
    {
        if(Application.systemLanguage == SystemLanguage.Russian)
        {
            sp.gameObject.GetComponent<Image>().sprite = sprite[0];
        }
        else
        {
            sp.gameObject.GetComponent<Image>().sprite = sprite[1];
        }
    }
	void Update () {
        transform.Translate(Vector3.up * speed * Time.deltaTime);
        gameObject.transform.localScale -= new Vector3(0.01f, 0.01f, 0);
        if (transform.localScale.x <= 0.3f)
        {
            gameObject.transform.localScale -= new Vector3(1f, 1f, 1); 
            gameObject.SetActive(false);
        }
  	}
    public float speed;
}

/*
 * Runs a connect-the-dots maze. While the mouse is held, a ray under the pointer picks krug-tagged
 * dots, and a dot is accepted only if its numeric name is one more than the last accepted one. An
 * accepted dot has its collider disabled and gets an effect. A wrong dot or a mouse release resets
 * the chain through Drop, and a chain of 79 dots awards 500 points and advances the stage after 3
 * seconds.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Labirint : MonoBehaviour
{
    public List<GameObject> pos = new List<GameObject>();
    public List<GameObject> eff = new List<GameObject>();
    public GameObject effect, boom;
    public int old, cur;
    bool go;
    public GameObject curr;
    public int count;
    bool end;
    public GameObject EndBonus;
    public GameObject fire, cursor, dirki;
    private void Awake()
    {
        // Each found ice object is retagged krug, so the next FindGameObjectWithTag call returns a
        // different one. At least 79 ice-tagged objects must exist at Awake.
        for (int a =0; a < 79; a++)
        {
            pos.Add(GameObject.FindGameObjectWithTag("ice"));
            pos[a].tag = "krug";

        }
    }
    void Start()
    {
        

    }
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction); //выпускаем луч в сторону объекта
            if (hit.collider != null && hit.collider.gameObject.tag == "krug")
            {
                curr = hit.collider.gameObject;
                Proverka();
            }
            else if (hit.collider != null && hit.collider.gameObject.tag == "Untagged")
            {
            }
        }
        // count reaches 79 only after an unbroken chain. end stops End from starting twice and
        // keeps a mouse release from calling Drop afterwards.
        if (count == 79 && !end)
        {
            StartCoroutine("End");
            end = true;
        }
        if (Input.GetMouseButtonUp(0) && !end)
        {
            Drop();
        }
        if (count ==1)
        {
            cursor.SetActive(false);
        }
    }
    /// <summary>
    /// Destroys the trail effects and re-enables every dot's collider so dots can be hit again. It
    /// then resets the chain and shows the cursor.
    /// </summary>
    void Drop()
    {
        for (int a = 0; a < eff.Count; a++)
        {
            Destroy(eff[a]);
        }
        eff.Clear();
        for (int b = 0; b < pos.Count; b++)
        {
            pos[b].GetComponent<CircleCollider2D>().enabled = true;
        }
        // With old at -1, only a dot named 0 passes Proverka, since 0 - 1 == -1.
        old = -1;
        count = 0;
        cursor.SetActive(true);
    }
    void Proverka()
    {
        // A name that doesn't parse leaves cur at 0. For example, if old is 4, only the dot named
        // 5 is accepted.
        int.TryParse(curr.name, out cur);
        if (cur - 1 == old)
        {
            curr.GetComponent<CircleCollider2D>().enabled = false;
            eff.Add(Instantiate(effect, curr.transform.position, curr.transform.rotation));
            old = cur;
            count++;
        } else if (cur -1 != old)
        {
            // The boom effect appears only when more than one dot was already linked, so a miss
            // early in the chain just resets.
            if (count >1)
            {
                Destroy(Instantiate(boom, curr.transform.position, curr.transform.rotation), 2f);
            }
            Drop();
        }
    }
    public IEnumerator End()
    {
        fire.SetActive(true);
        EndBonus.SetActive(true);
        FindObjectOfType<PanelCtrlLeft>().allScore += 500;
        yield return new WaitForSeconds(3f);
        dirki.SetActive(true);
        Drop();
        FindObjectOfType<PanelCtrlLeft>().NextStage();
    }
}

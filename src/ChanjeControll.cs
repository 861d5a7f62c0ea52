using UnityEngine;

/// <summary>
/// Holds the two rivals that GerEnemy dresses; both are set in the scene.
/// </summary>
public class ChanjeControll : MonoBehaviour {
	public GameObject cur1;
	public GameObject cur2;
}

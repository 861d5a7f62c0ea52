using UnityEngine;

/// <summary>
/// A rival's outfit, as sprite names that GerEnemy matches.
/// </summary>
public class GerlStart : MonoBehaviour {
	public string FinDress;
	public string FinShose;
	public string FinInst;
	public string FinAcces;
}

using UnityEngine;

/// <summary>
/// The ingredients that Button_Enable fades in, set in the scene.
/// </summary>
public class nguyenlieu : MonoBehaviour {

	public GameObject water_1;
	public GameObject flour_1;
	public GameObject sugar;
	public GameObject salt;
	public GameObject oil;
	public GameObject salt_4;
	public GameObject oil_4;
	public GameObject water_4;
	public GameObject pep_4;
}

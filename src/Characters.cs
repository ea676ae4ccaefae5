/*
 * Every frame, activates the Char slot for each true LoadLevel flag, from Alicia at 0 to Hina at
 * 5, so Char needs six entries.
 */
using UnityEngine;

public class Characters : MonoBehaviour {
	public GameObject[] Char;

	void Start () {
	}
	
	void Update () {
		// Slots are only ever activated here, never deactivated, and several can be active if
		// several flags are true.
		if (LoadLevel.Alicia == true) {
						Char [0].SetActive (true);
				}
		if (LoadLevel.Calista == true) {
			Char [1].SetActive (true);
		}
		if (LoadLevel.Bradley == true) {
			Char [2].SetActive (true);
		}
		if (LoadLevel.Daniel == true) {
			Char [3].SetActive (true);
		}
		if (LoadLevel.Fred == true) {
			Char [4].SetActive (true);
		}
		if (LoadLevel.Hina == true) {
			Char [5].SetActive (true);
		}
	}
}

/*
 * Hides every "Mold_2" mold at start, then each frame fades in the mold whose name matches a true
 * LoadLevel flag.
 */
using UnityEngine;

public class Mold : MonoBehaviour {
	public GameObject[]mold;

	void Start () {
		mold = GameObject.FindGameObjectsWithTag ("Mold_2");
		foreach (GameObject mo in mold) {
		iTween.FadeTo (mo, 0f, 0);
		}
	}
	
	void Update () {
		// The fades are issued every frame with no scale condition, so a matching mold starts
		// fading in from the first frame.
		foreach (GameObject mo in mold) {
						if ((LoadLevel.Bradley == true)&& (mo.name == "spare")) {
								iTween.FadeTo (mo, 1f, 1.5f);
						}
						if ((LoadLevel.Alicia == true) && (mo.name == "heart")) {
								iTween.FadeTo (mo, 1f, 1.5f);
						}
						if ((LoadLevel.Calista == true)&& (mo.name == "flower")) {
								iTween.FadeTo (mo, 1f, 1.5f);
						}
						if ((LoadLevel.Daniel == true)&& (mo.name == "star")) {
								iTween.FadeTo (mo,1f,1.5f);
						}
						if ((LoadLevel.Fred == true)&& (mo.name == "circle")) {
								iTween.FadeTo (mo, 1f, 1.5f);
						}
						if ((LoadLevel.Hina == true)&& (mo.name == "triangle")) {
								iTween.FadeTo (mo, 1f, 1.5f);
						}
				}
	}
}

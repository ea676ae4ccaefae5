/*
 * Keeps at most one tagged button and one tagged mouse active, chosen each frame by intButton and
 * intMouse, which other scripts set to move the game on.
 */
using UnityEngine;

public class Spa_Control : MonoBehaviour {

	public GameObject[] listButton;
	public GameObject[] listMouse;
	public GameObject[] listMask;
	public GameObject[] listArrow;
	public GameObject[] listImage;

	public int intArrow;
	public int intButton;
	public int intMouse;
	public int intImage;

	void Start () {
		// The lists are filled once in Start, while the objects are still active, because a tag
		// search does not return inactive objects and Update deactivates most of them.
		listButton = GameObject.FindGameObjectsWithTag("Button");
		listMask = GameObject.FindGameObjectsWithTag("Mask");
		listMouse = GameObject.FindGameObjectsWithTag("Mouse");

		foreach(GameObject button in listButton) {
			button.SetActive(false);
		}

		foreach(GameObject mouse in listMouse) {
			mouse.SetActive(false);
		}

		foreach(GameObject mask in listMask) {
			MaskOpacity(mask, 0, 0);
		}
	}

	void Update () {
		foreach(GameObject button in listButton) {
			if(button.name == ("btn"+intButton)) {
				button.SetActive(true);
			}else {
				button.SetActive(false);
			}
		}

		foreach(GameObject mouse in listMouse) {
			if(("mouse"+intMouse) == mouse.name) {
				mouse.SetActive(true);
			}else {
				mouse.SetActive(false);
			}
		}
	}

	public static void MaskOpacity(GameObject obj, float value, float time) {
		iTween.FadeTo(obj, value, time);
	}
}

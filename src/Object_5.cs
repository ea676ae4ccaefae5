/*
 * All Mold_2-tagged molds start fully transparent. Once Object_5's x scale is 1, each frame fades
 * in the mold whose name matches an active LoadLevel flag. Touching the object named bowl gives
 * Spa_Control the configured mouse and button numbers and hides this object's parent.
 */
using UnityEngine;

public class Object_5 : MonoBehaviour {

	public GameObject[] mold;

	public GameObject Obj_5;
	public Spa_Control control;
	public int intMouse;
	public int intButton;

	void Start () {
		mold = GameObject.FindGameObjectsWithTag("Mold_2");
		foreach(GameObject mo in mold) {
			iTween.FadeTo(mo, 0, 0);
		}

		Obj_5 = GameObject.Find("Object_5");
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<Spa_Control>();
	}

	void Update () {
		if(Obj_5.transform.localScale.x == 1) {
			foreach(GameObject mo in mold) {
				// Each flag is checked on its own against one mold name, so several set flags
				// would fade in several molds.
				if(LoadLevel.Bradley) {
					if(mo.name == "spare") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
				if(LoadLevel.Alicia) {
					if(mo.name == "heart") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
				if(LoadLevel.Calista) {
					if(mo.name == "flower") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
				if(LoadLevel.Daniel) {
					if(mo.name == "star") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
				if(LoadLevel.Fred) {
					if(mo.name == "circle") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
				if(LoadLevel.Hina) {
					if(mo.name == "triangle") {
						iTween.FadeTo(mo, 1, 1.5f);
					}
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == "bowl") {
			Complete();
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}

	void Complete() {
		control.intMouse = intMouse;
		control.intButton = intButton;
	}
}

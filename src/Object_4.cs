/*
 * Activates Object_4's bat child on every frame that Object_4's x scale is 1.
 */
using UnityEngine;

public class Object_4 : MonoBehaviour {

	public GameObject Obj_4;
	public GameObject bat;

	void Start () {
		Obj_4 = GameObject.Find("Object_4");
		bat = GameObject.Find("Object_4").transform.FindChild("bat").gameObject;
	}

	void Update () {
		if(Obj_4.transform.localScale.x == 1) {
			bat.SetActive(true);
		}
	}
}

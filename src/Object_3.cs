/*
 * Enables the knife's collision child about one second after Object_3's x scale becomes 1,
 * scheduling the call again on every frame it stays 1.
 */
using UnityEngine;

public class Object_3 : MonoBehaviour {

	public GameObject knife;
	public GameObject Obj_3;

	void Start () {
		knife = GameObject.Find("knife").transform.FindChild("collision").gameObject;
		Obj_3 = GameObject.Find("Object_3");
	}

	void Update () {
		if(Obj_3.transform.localScale.x == 1) {
			Invoke("Knife", 1.0f);
		}
	}

	void Knife() {
		knife.SetActive(true);
	}
}

/*
 * On click, plays this button's "End" animation and fades in the nguyenlieu ingredient chosen by
 * this object's name. Three seconds later it hands intMouse and intButton to the Spa_Control on
 * the "GM"-tagged object.
 */
using UnityEngine;
using System.Collections;

public class Button_Enable : MonoBehaviour {
	public Spa_Control control;
	public int intMouse;
	public int intButton;
	public nguyenlieu nl;
	void Start () {
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
		nl=GameObject.Find("nguyenlieu").GetComponent<nguyenlieu>();
	}
	
	void Update () {
	
	}

	void OnMouseDown(){
		this.gameObject.GetComponent<Animator> ().Play ("End");
		StartCoroutine (Complete ());
		// btn1 fades its ingredient in over 4 s; btn2 to btn9 use 3 s, and a name outside btn1 to
		// btn9 fades nothing.
		if (this.name == "btn1") {iTween.FadeTo(nl.water_1,1f,4f);}
		if (this.name == "btn2") {iTween.FadeTo(nl.flour_1,1f,3f);}
		if (this.name == "btn3") {iTween.FadeTo(nl.sugar,1f,3f);}
		if (this.name == "btn4") {iTween.FadeTo(nl.salt,1f,3f);}
		if (this.name == "btn5") {iTween.FadeTo(nl.oil,1f,3f);}
		if (this.name == "btn6") {iTween.FadeTo(nl.salt_4,1f,3f);}
		if (this.name == "btn7") {iTween.FadeTo(nl.oil_4,1f,3f);}
		if (this.name == "btn8") {iTween.FadeTo(nl.water_4,1f,3f);}
		if (this.name == "btn9") {iTween.FadeTo(nl.pep_4,1f,3f);}
	}

	IEnumerator Complete(){
		// The 3 s wait matches the 3 s fades, so the Spa_Control values change once a fade would
		// have finished.
		yield return new WaitForSeconds (3f);
		control.intMouse = intMouse;
		control.intButton = intButton;
	}
}

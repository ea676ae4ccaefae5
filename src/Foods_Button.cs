/*
 * Each button is told apart by its GameObject name; tapping btn_meat, btn_vegetable or btn_drink
 * activates icon f1, f2 or f3 under icons and plays this object's sound, and other names do
 * nothing.
 */
using UnityEngine;

public class Foods_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){


		if(name == "btn_meat"){

			GameObject f1;
			f1  = GameObject.Find("icons").transform.FindChild("f1").gameObject;
			f1.SetActive(true);
			
			GetComponent<AudioSource>().Play ();

		}

		if(name == "btn_vegetable"){
			
			GameObject f2;
			f2  = GameObject.Find("icons").transform.FindChild("f2").gameObject;
			f2.SetActive(true);
			
			GetComponent<AudioSource>().Play ();
			
		}

		if(name == "btn_drink"){
			
			GameObject f3;
			f3  = GameObject.Find("icons").transform.FindChild("f3").gameObject;
			f3.SetActive(true);
			
			GetComponent<AudioSource>().Play ();
			
		}



	}
}

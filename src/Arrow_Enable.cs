/*
 * On tap, shrinks every Mold_2-tagged object to 0.4 scale over 0.1 s with iTween, then hides
 * arrow2 and shows arrow3 under complete.
 */
using UnityEngine;

public class Arrow_Enable : MonoBehaviour {

	public GameObject[] Mold_2;
	// Use this for initialization
	void Start () {
		Mold_2 = GameObject.FindGameObjectsWithTag ("Mold_2");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		
		foreach (GameObject M2 in Mold_2) {
			
			iTween.ScaleTo(M2,new Vector3(0.400f,0.400f,1.0f),0.1f);
			
		}
		GameObject ar2;
		ar2 = GameObject.Find("complete").transform.FindChild("arrow2").gameObject;
		ar2.SetActive (false);


		GameObject ar3;
		ar3 = GameObject.Find("complete").transform.FindChild("arrow3").gameObject;
		ar3.SetActive (true);
	}
}

/*
 * Drives the baking step from clicks on the objects carrying this script, branching on the clicked
 * object's name. "btnNext" locks the placed foods and shrinks the molds in front of the oven.
 * "start_oven" counts clicks: the first shows the specs, the second starts baking and locks the
 * button for 6 s, and the third finishes. Finishing restores the molds, hides the oven, shows the
 * photo table and "clear", and enables the cream button.
 */
using UnityEngine;
using System.Collections;

public class Griddle_Cake : MonoBehaviour {
	public GameObject oven;
	public GameObject[] Mold_2;
	/// <summary>
	/// Kept per instance, so only clicks on this same start_oven object advance the steps.
	/// </summary>
	int count_click;
	public GameObject start_button;
	public Color _color;
	public GameObject spec;


	void Start () {
		oven = GameObject.Find ("oven");
		Mold_2 = GameObject.FindGameObjectsWithTag ("Mold_2");
		// Fetched through transform.FindChild so the children are found even when inactive, which
		// GameObject.Find would miss.
		start_button = GameObject.Find("oven").transform.FindChild("start_oven").gameObject;
		spec=GameObject.Find("oven").transform.FindChild("specs1").gameObject;
	}

	void Update () {
	}

	void OnMouseDown(){
		if (this.name == "btnNext") {
			GameObject button = GameObject.Find ("button");
			button.SetActive (false);
			this.gameObject.SetActive (false);
			// Each true flag calls both methods again, so if two flags are true the molds are
			// locked and moved twice.
			if (LoadLevel.Alicia == true) {
				Set_Component();
				Scale_Move();
			}
			if (LoadLevel.Calista == true) {
				Set_Component();
				Scale_Move();
			}
			if (LoadLevel.Bradley == true) {
				Set_Component();
				Scale_Move();
			}
			if (LoadLevel.Daniel == true) {
				Set_Component();
				Scale_Move();
			}
			if (LoadLevel.Fred == true) {
				Set_Component();
				Scale_Move();
			}
			if (LoadLevel.Hina == true) {
				Set_Component();
				Scale_Move();
			}
		}
		
		if (this.name == "start_oven") {
			count_click++;
			if(count_click==1){
				spec.SetActive(true);
				spec.GetComponent<AudioSource>().Play();
			}

			if (count_click == 2) {
				this.transform.parent.gameObject.GetComponent<AudioSource>().enabled = true;
				GameObject arrow1 = GameObject.Find ("arrow1");
				arrow1.SetActive (false);
				// Disabling the collider blocks the third click until Button_Enable turns it back
				// on 6 s later.
				start_button.GetComponent<Collider2D> ().enabled = false;
				StartCoroutine (Button_Enable ());
				// "sp1" plays now and Animation_Enable switches to "sp2" after the same 6 s.
				spec.GetComponent<Animator>().Play("sp1");
				StartCoroutine (Animation_Enable ());
			}

			if (count_click == 3) {
				oven.GetComponent<Animator>().Play("Default");
				GameObject arrow4 = GameObject.Find("oven").transform.FindChild("arrow4").gameObject;
				arrow4.SetActive(false);
				GameObject audio_oven = GameObject.Find("audio_spes");
				audio_oven.GetComponent<AudioSource>().Play();
				// Each true flag schedules another Oven call 1 s out; with no flag true the oven
				// stays and only Clear runs.
				if (LoadLevel.Alicia == true) Invoke ("Oven", 1f);
				if (LoadLevel.Calista == true) Invoke ("Oven", 1f);
				if (LoadLevel.Bradley == true) Invoke ("Oven", 1f);
				if (LoadLevel.Daniel == true) Invoke ("Oven", 1f);
				if (LoadLevel.Fred == true) Invoke ("Oven", 1f);
				if (LoadLevel.Hina == true) Invoke ("Oven", 1f);
				Invoke("Clear",1f);
			}
		}

	}

	void Set_Component(){
		foreach (GameObject mold_2 in Mold_2) {
						foreach (Transform mold_child in mold_2.transform) {
								// Only children tagged Food_1 or Food_2 are affected, which stops
								// them from being clicked or pulled back by Limited_Scope.
								if (mold_child.tag == "Food_1" || mold_child.tag == "Food_2") {
										mold_child.gameObject.GetComponent<Limited_Scope> ().enabled = false;
										mold_child.GetComponent<Collider2D> ().enabled = false;
								}
						}

				}
	}

	void Scale_Move()
	{
		foreach (GameObject mold_2 in Mold_2) {
			// Shrinks each mold to half size and moves it to (0.01, -2.33) over 0.1 s, while the
			// oven is set to 0.8 scale.
			iTween.ScaleTo (mold_2, new Vector3 (0.5f, 0.5f, 1), 0.1f);
			iTween.MoveTo (mold_2, new Vector3 (0.01f, -2.33f,0), 0.1f);
			
		}
		oven.transform.localScale=new Vector3(0.8f,0.8f,0);
	}

	void Oven()
	{
		foreach (GameObject mold_2 in Mold_2) {
			// Returns the molds to 0.7 scale at (0.01, -1.53), the point Foods_Click spawns its
			// center object.
			iTween.ScaleTo (mold_2, new Vector3 (0.7f, 0.7f, 1), 0.1f);
			iTween.MoveTo (mold_2, new Vector3 (0.01f, -1.53f,0), 0.1f);
			
		}
		oven.SetActive (false);

		// The photo table is the first child of "complete".
		GameObject photo_table = GameObject.Find ("complete").transform.GetChild (0).gameObject;
		photo_table.SetActive (true);

		GameObject btn_cream = GameObject.Find ("mold").transform.FindChild ("btn_cream").gameObject;
		btn_cream.GetComponent<Animator>().enabled=true;
	}
	
	IEnumerator Button_Enable (){
		// After 6 s, re-enables the start button, plays the done sound, silences the oven's
		// AudioSource and shows arrow4 for the third click.
		yield return new WaitForSeconds (6f);
		start_button.GetComponent<Collider2D> ().enabled = true;
		GameObject lo_nuong_chin = GameObject.Find("lo_nuong_chin");
		lo_nuong_chin.GetComponent<AudioSource>().Play();
		oven.GetComponent<AudioSource>().enabled = false;
		GameObject arrow4 = GameObject.Find("oven").transform.FindChild("arrow4").gameObject;
		arrow4.SetActive(true);
	}

	void Oven_Audio()
	{
		oven.GetComponent<AudioSource>().Play();
	}
	
	IEnumerator Animation_Enable (){
		yield return new WaitForSeconds (6f);
		spec.GetComponent<Animator> ().Play ("sp2");
	}

	void Clear()
	{
		GameObject clear = GameObject.Find("clear");
		clear.GetComponent<Animator>().Play("clear1");
	}
}

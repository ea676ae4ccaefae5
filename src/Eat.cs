using UnityEngine;
using System.Collections;

public class Eat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	/// <summary>
	/// Only Mold_2 or Food_3 objects are eaten. Deactivating the eaten object stops it from
	/// triggering again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.tag == "Mold_2" || other.gameObject.tag == "Food_3") {
			gameObject.GetComponent<Animator>().Play("eat");
			other.gameObject.SetActive((false));

			// The replay button appears after 5 s, later than the 4 s (Hina 3.5 s) smile delays.
			StartCoroutine (Replay ());

			if(LoadLevel.Alicia){
				GameObject sm8 = GameObject.Find("alicia_eat");
				sm8.GetComponent<AudioSource>().Play ();
				// The Invoke strings must match the smile method names exactly.
				Invoke("Alicia_smile",4.0f);
			}


			if(LoadLevel.Calista){
				GameObject sm9 = GameObject.Find("calista_eat");
				sm9.GetComponent<AudioSource>().Play ();
				Invoke("Calista_smile",4.0f);
			}


			if(LoadLevel.Bradley){
				GameObject sm3 = GameObject.Find("bradley_eat");
				sm3.GetComponent<AudioSource>().Play ();
				Invoke("Bradley_smile",4.0f);
			}

			if(LoadLevel.Daniel){
				GameObject sm4 = GameObject.Find("daniel_eat");
				sm4.GetComponent<AudioSource>().Play ();
				Invoke("Daniel_smile",4.0f);
			}

			if(LoadLevel.Fred){
				GameObject sm5 = GameObject.Find("fred_eat");
				sm5.GetComponent<AudioSource>().Play ();
				Invoke("Fred_smile",4.0f);
			}

			if(LoadLevel.Hina){
				GameObject sm6 = GameObject.Find("hina_eat");
				sm6.GetComponent<AudioSource>().Play ();
				Invoke("Hina_smile",3.5f);
			}

			GameObject ar3;
			ar3 = GameObject.Find("complete").transform.FindChild("arrow3").gameObject;
			ar3.SetActive ((false));

			
			
		
		}
		
	}
	
	

	IEnumerator Replay(){
		yield return new WaitForSeconds(5.0f);
		// GameObject.Find only finds active objects, so the button stays active and is shown by
		// its scale.
		GameObject re = GameObject.Find ("btnReplay");
		
		re.transform.localScale = new Vector3(0.600f,0.600f,0.0f);
		
	}

	void Alicia_smile(){
		GameObject eat2 = GameObject.Find ("alicia_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}

	void Calista_smile(){
		GameObject eat2 = GameObject.Find ("calista_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}

	void Bradley_smile(){
		GameObject eat2 = GameObject.Find ("bradley_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}

	void Daniel_smile(){
		GameObject eat2 = GameObject.Find ("daniel_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}

	void Fred_smile(){
		GameObject eat2 = GameObject.Find ("fred_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}

	void Hina_smile(){
		GameObject eat2 = GameObject.Find ("hina_smile");
		eat2.GetComponent<AudioSource> ().Play ();
	}
}

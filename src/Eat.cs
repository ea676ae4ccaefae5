/*
 * Reacts when a collider tagged Mold_2 or Food_3 enters this trigger: plays the eat animation,
 * deactivates the eaten object, hides arrow3, plays the eat sound of each character whose
 * LoadLevel flag is set and queues that character's smile sound, then shows the replay button five
 * seconds later through a coroutine. Other tags are ignored.
 */
using UnityEngine;
using System.Collections;

public class Eat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.tag == "Mold_2" || other.gameObject.tag == "Food_3") {
			gameObject.GetComponent<Animator>().Play("eat");
			// Deactivating the eaten object takes its collider out of play, so it cannot enter the
			// trigger again.
			other.gameObject.SetActive(false);

			// Starts whichever flags are set, so the replay button appears even when none is set.
			StartCoroutine (Replay ());

			if(LoadLevel.Alicia){
				GameObject eat = GameObject.Find("alicia_eat");
				eat.GetComponent<AudioSource>().Play ();
				Invoke("Alicia_smile",4.0f);
			}


			if(LoadLevel.Calista){
				GameObject eat = GameObject.Find("calista_eat");
				eat.GetComponent<AudioSource>().Play ();
				Invoke("Calista_smile",4.0f);
			}


			if(LoadLevel.Bradley){
				GameObject eat = GameObject.Find("bradley_eat");
				eat.GetComponent<AudioSource>().Play ();
				Invoke("Bradley_smile",4.0f);
			}

			if(LoadLevel.Daniel){
				GameObject eat = GameObject.Find("daniel_eat");
				eat.GetComponent<AudioSource>().Play ();
				Invoke("Daniel_smile",4.0f);
			}

			if(LoadLevel.Fred){
				GameObject eat = GameObject.Find("fred_eat");
				eat.GetComponent<AudioSource>().Play ();
				Invoke("Fred_smile",4.0f);
			}

			if(LoadLevel.Hina){
				GameObject eat = GameObject.Find("hina_eat");
				eat.GetComponent<AudioSource>().Play ();
				// This smile is queued half a second sooner than the other five.
				Invoke("Hina_smile",3.5f);
			}

			GameObject ar3;
			ar3 = GameObject.Find("complete").transform.FindChild("arrow3").gameObject;
			ar3.SetActive (false);

			
			
		
		}
		
	}
	
	

	IEnumerator Replay(){
		yield return new WaitForSeconds(5.0f);
		// GameObject.Find returns only active objects, so btnReplay must stay active before its
		// scale changes.
		GameObject re = GameObject.Find ("btnReplay");
		
		re.transform.localScale = new Vector3(0.600f,0.600f,0.0f);
		
	}

	void Alicia_smile(){
		GameObject smile = GameObject.Find ("alicia_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}

	void Calista_smile(){
		GameObject smile = GameObject.Find ("calista_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}

	void Bradley_smile(){
		GameObject smile = GameObject.Find ("bradley_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}

	void Daniel_smile(){
		GameObject smile = GameObject.Find ("daniel_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}

	void Fred_smile(){
		GameObject smile = GameObject.Find ("fred_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}

	void Hina_smile(){
		GameObject smile = GameObject.Find ("hina_smile");
		smile.GetComponent<AudioSource> ().Play ();
	}
}

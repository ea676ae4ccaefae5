/*
 * Cuts four vegetables in a fixed order (tomato, onion, mint, garlic), one cut each time this
 * object's trigger touches an object with the matching tag. Update spots a newly shown vegetable
 * by its starting sprite and swaps it to its first cuttable sprite after a short delay.
 * OnTriggerEnter2D counts cuts per vegetable, picks the next sprite, spawns slice prefabs and
 * hides the vegetable on its last cut. Delayed Invoke and coroutine calls then remove the slices,
 * show the diced version and activate the next vegetable. After the garlic, scale changes on
 * Object_3 and Object_4 hand control to the next stage.
 */
using UnityEngine;
using System.Collections;

public class Knife_Collision : MonoBehaviour {

	public GameObject Obj_3;

	public GameObject _tomato; //tomato
	public Sprite[] Tomato;
	/// <summary>
	/// Raised by OnTriggerEnter2D before it checks that the tomato is shown, so a hit while the
	/// tomato is hidden still advances it; values 1 to 7 each select one cutting step and higher
	/// values select none.
	/// </summary>
	public int count_tomato;
	public GameObject pref_tomato;
	/// <summary>
	/// Each first_ flag latches once its start-up swap has been scheduled, so Update does not
	/// schedule it again on later frames while the starting sprite is still showing.
	/// </summary>
	bool first_tomato;

	public GameObject _onion; //onion
	public Sprite[] Onion;
	public int count_onion;
	public GameObject pref_onion;
	bool first_onion;

	public GameObject _mint; //mint
	public Sprite[] Mint;
	public int count_mint;
	public GameObject pref_mint;
	bool first_mint;

	public GameObject _garlic; //garlic
	public Sprite[] Garlic;
	public int count_garlic;
	public GameObject pref_garlic;
	bool first_garlic;

	public GameObject d_tomato; //diced tomato
	public GameObject d_onion; //diced onion
	public GameObject d_mint; //diced mint
	public GameObject d_garlic; //diced garlic

	public GameObject Obj_4;
		
	void Start () {
		Obj_3 = GameObject.Find("Object_3");
		_tomato = GameObject.Find("fruit").transform.FindChild("tomato").gameObject;
		_onion = GameObject.Find("fruit").transform.FindChild("onion").gameObject;
		_mint = GameObject.Find("fruit").transform.FindChild("mint").gameObject;
		_garlic = GameObject.Find("fruit").transform.FindChild("garlic").gameObject;

		// An x scale of exactly 1 on Object_3 is read as that stage being shown; only then does
		// the tomato start active, and the other vegetables are activated later by the cut chain.
		if(Obj_3.transform.localScale.x == 1) {
			_tomato.SetActive(true);
		}

		d_tomato = GameObject.Find("diced").transform.FindChild("tomato").gameObject;
		d_onion = GameObject.Find("diced").transform.FindChild("onion").gameObject;
		d_mint = GameObject.Find("diced").transform.FindChild("mint").gameObject;
		d_garlic = GameObject.Find("diced").transform.FindChild("garlic").gameObject;

		Obj_4 = GameObject.Find("Object_4");
	}

	/// <summary>
	/// Each check schedules its delayed swap once, on the first frame that the vegetable is shown
	/// with its starting sprite.
	/// </summary>
	void Update () {

		//Change_Sprite
		if(_tomato.activeSelf) {
			// Tomato[8] acts as the starting sprite; after one second it is replaced by Tomato[0]
			// and the collider is turned on.
			if(!first_tomato && _tomato.GetComponent<SpriteRenderer>().sprite == Tomato[8]) {
				first_tomato = true;
				StartCoroutine(Change_Sprite_First());
			}
		}

		if(_onion.activeSelf) {
			if(!first_onion && _onion.GetComponent<SpriteRenderer>().sprite == Onion[0]) {
				first_onion = true;
				// The onion uses Invoke for the same 0.2 s start-up delay that mint and garlic get
				// from coroutines.
				Invoke("Change_First_Onion_Sprite", 0.2f);
			}
		}

		if(_mint.activeSelf) {
			if(!first_mint && _mint.GetComponent<SpriteRenderer>().sprite == Mint[0]) {
				first_mint = true;
				StartCoroutine(Change_First_Mint_Sprite());
			}
		}

		if(_garlic.activeSelf) {
			if(!first_garlic && _garlic.GetComponent<SpriteRenderer>().sprite == Garlic[0]) {
				first_garlic = true;
				StartCoroutine(Change_First_Garlic_Sprite());
			}
		}
	}

	/// <summary>
	/// Each contact counts as one cut and plays the knife sound. Steps that disable the vegetable's
	/// collider stop further trigger events until Active_Collider (0.1 s) or a longer delayed
	/// handler turns it back on, so the next cut needs a new contact after that gap.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		//Tomato
		if(other.gameObject.tag == "Tomato") {
			count_tomato += 1;
			Audio_Knife();
			if(_tomato.activeSelf) {
				if(count_tomato == 1) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[1];
					_tomato.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());
				}
				if(count_tomato == 2) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[2];
					_tomato.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());
				}
				if(count_tomato == 3) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[3];

					// The third cut turns the tomato 90 degrees over one second; the collider
					// stays off for two seconds, past the end of the turn, and
					// Enable_Collider_Tomato then shows Tomato[4], which no count selects
					// directly.
					iTween.RotateTo(_tomato, new Vector3(0, 0, 90), 1);
					_tomato.GetComponent<Collider2D>().enabled = false;
					Invoke("Enable_Collider_Tomato", 2.0f);
				}
				if(count_tomato == 4) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[5];

					_tomato.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());

					// Counts 4 to 6 each leave one slice at a fixed world position; with the two
					// added at count 7, five tomato slices exist until Destroy_Prefabs runs.
					Instantiate(pref_tomato, new Vector3(1.12f, -1.5f, 0), Quaternion.identity);
				}
				if(count_tomato == 5) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[6];

					_tomato.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());

					Instantiate(pref_tomato, new Vector3(1.07f, -2.16f, 0), Quaternion.identity);
				}
				if(count_tomato == 6) {
					_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[7];

					_tomato.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());

					Instantiate(pref_tomato, new Vector3(0.36f, -1.8f, 0), Quaternion.identity);
				}
				if(count_tomato == 7) {
					// The whole tomato hides at once; at 1.0 s the slices are destroyed and the
					// diced tomato appears, and at 1.2 s the onion is activated, just after the
					// board is cleared.
					_tomato.SetActive(false);
					Invoke("Destroy_Prefabs", 1.0f);
					Invoke("Onion_Enable", 1.2f);
					Invoke("Diced_Tomato", 1.0f);
					Instantiate(pref_tomato, new Vector3(0.38f, -0.92f, 0), Quaternion.identity);
					Instantiate(pref_tomato, new Vector3(0.69f, -1.37f, 0), Quaternion.identity);
				}
			}
		}

		//Onion
		if(other.gameObject.tag == "Onion") {
			count_onion += 1;
			Audio_Knife();
			if(_onion.activeSelf) {
				// Unlike the tomato, onion cuts 1, 2 and 4 to 6 leave the collider on; only cut 3
				// disables it, for the two seconds around the turn.
				if(count_onion == 1) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[2];
				}
				if(count_onion == 2) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[3];
				}
				if(count_onion == 3) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[4];
					iTween.RotateTo(_onion, new Vector3(0, 0, 90), 1);
					_onion.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Enable_Collider_Onion());
				}
				if(count_onion == 4) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[6];
					Instantiate (pref_onion, new Vector3(1.28f, -1.34f, 0), Quaternion.identity);
				}
				if(count_onion == 5) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[7];
					Instantiate (pref_onion, new Vector3(0.97f, -2.1f, 0), Quaternion.identity);
				}
				if(count_onion == 6) {
					_onion.GetComponent<SpriteRenderer>().sprite = Onion[8];
					Instantiate (pref_onion, new Vector3(0.96f, -1.47f, 0), Quaternion.identity);
				}
				if(count_onion == 7) {
					_onion.SetActive(false);
					Invoke("Destroy_Prefabs", 1.0f);
					// Mint_Enable waits 1.2 s, the same hand-off delay the tomato gives the onion.
					StartCoroutine(Mint_Enable());
					Invoke("Diced_Onion", 1.0f);
					Instantiate (pref_onion, new Vector3(0.12f, -1.48f, 0), Quaternion.identity);
					Instantiate (pref_onion, new Vector3(0.19f, -2.14f, 0), Quaternion.identity);
				}
			}
		}

		//Mint
		if(other.gameObject.tag == "Mint") {
			count_mint += 1;
			Audio_Knife();
			if(_mint.activeSelf) {
				if(count_mint == 1) {
					_mint.GetComponent<SpriteRenderer>().sprite = Mint[2];
					_mint.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());

					Instantiate (pref_mint, new Vector3(1.11f, -2.4f, 0), Quaternion.identity);
				}
				if(count_mint == 2) {
					_mint.GetComponent<SpriteRenderer>().sprite = Mint[3];
					_mint.GetComponent<Collider2D>().enabled = false;
					StartCoroutine(Active_Collider());

					Instantiate (pref_mint, new Vector3(0.77f, -1.35f, 0), Quaternion.identity);
					Instantiate (pref_mint, new Vector3(0.89f, -1.92f, 0), Quaternion.identity);
				}
				if(count_mint == 3) {
					_mint.GetComponent<SpriteRenderer>().sprite = Mint[4];
					_mint.SetActive(false);
					Invoke("Destroy_Prefabs", 1.0f);
					StartCoroutine(Garlic_Enable());
					Invoke("Diced_Mint", 1.0f);

					Instantiate (pref_mint, new Vector3(0.06f, -1.82f, 0), Quaternion.identity);
					Instantiate (pref_mint, new Vector3(1.15f, -1.32f, 0), Quaternion.identity);
				}
			}
		}

		//Garlic
		if(other.gameObject.tag == "Garlic") {
			count_garlic += 1;
			Audio_Knife();
			if(_garlic.activeSelf) {
				if(count_garlic == 1) {
					_garlic.GetComponent<SpriteRenderer>().sprite = Garlic[2];

					Instantiate (pref_garlic, new Vector3(0.6f, -1.34f, 0), Quaternion.identity);
				}
				if(count_garlic == 2) {
					_garlic.GetComponent<SpriteRenderer>().sprite = Garlic[3];

					Instantiate (pref_garlic, new Vector3(0.43f, -2.06f, 0), Quaternion.identity);
				}
				if(count_garlic == 3) {
					_garlic.SetActive(false);

					Invoke("Destroy_Prefabs", 1.0f);

					Invoke("Diced_Garlic", 1.0f);
					// The garlic ends the chain: Clear plays at 0.5 s, before the 1.0 s cleanup
					// and diced reveal, and no further vegetable is activated.
					Invoke("Clear", 0.5f);

					Instantiate (pref_garlic, new Vector3(0.01f, -1.72f, 0), Quaternion.identity);
				}
			}
		}
	}

	//Tomato Coroutine

	IEnumerator Change_Sprite_First() {
		yield return new WaitForSeconds(1f);
		_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[0];
		_tomato.GetComponent<Collider2D>().enabled = true;
	}

	void Enable_Collider_Tomato() {
		_tomato.GetComponent<Collider2D>().enabled = true;
		_tomato.GetComponent<SpriteRenderer>().sprite = Tomato[4];
	}

	/// <summary>
	/// Slices are found by their Pref_ tags, so every kind present is removed, not only the
	/// vegetable just finished.
	/// </summary>
	void Destroy_Prefabs() {

		foreach(GameObject slice in GameObject.FindGameObjectsWithTag("Pref_Tomato")) {
			Destroy(slice);
		}

		foreach(GameObject slice in GameObject.FindGameObjectsWithTag("Pref_Onion")) {
			Destroy(slice);
		}

		foreach(GameObject slice in GameObject.FindGameObjectsWithTag("Pref_Mint")) {
			Destroy(slice);
		}

		foreach(GameObject slice in GameObject.FindGameObjectsWithTag("Pref_Garlic")) {
			Destroy(slice);
		}

	}
	//Onion Coroutine
	void Onion_Enable() {
		_onion.SetActive(true);
	}
	void Change_First_Onion_Sprite() {
		_onion.GetComponent<SpriteRenderer>().sprite = Onion[1];
		_onion.GetComponent<Collider2D>().enabled = true;
	}
	/// <summary>
	/// Runs after the third onion cut; Onion[5] is the sprite between cut 3's Onion[4] and cut 4's
	/// Onion[6].
	/// </summary>
	IEnumerator Enable_Collider_Onion () {
		yield return new WaitForSeconds (2f);
		_onion.GetComponent<Collider2D>().enabled = true;
		_onion.GetComponent<SpriteRenderer>().sprite = Onion[5];
	}

	//Mint Coroutine
	IEnumerator Mint_Enable () {
		yield return new WaitForSeconds (1.2f);
		_mint.SetActive(true);
	}
	/// <summary>
	/// Mint[1], like Garlic[1] below, is the sprite shown before the first cut, which moves on to
	/// index 2.
	/// </summary>
	IEnumerator Change_First_Mint_Sprite () {
		yield return new WaitForSeconds (0.2f);
		_mint.GetComponent<SpriteRenderer>().sprite = Mint[1];
		_mint.GetComponent<Collider2D>().enabled = true;
	}

	//Garlic Coroutine
	IEnumerator Garlic_Enable () {
		yield return new WaitForSeconds (1.2f);
		_garlic.SetActive(true);
	}
	IEnumerator Change_First_Garlic_Sprite () {
		yield return new WaitForSeconds (0.2f);
		_garlic.GetComponent<SpriteRenderer>().sprite = Garlic[1];
		_garlic.GetComponent<Collider2D>().enabled = true;

	}

	//Diced
	void Diced_Tomato () {
		d_tomato.SetActive(true);
	}

	void Diced_Onion () {
		d_onion.SetActive(true);
	}

	void Diced_Mint () {
		d_mint.SetActive(true);
	}

	/// <summary>
	/// Setting Object_4's x scale to 1 makes the Object_4 script activate the bat; setting
	/// Object_3's to 0 stops the Object_3 script from rescheduling the knife.
	/// </summary>
	void Diced_Garlic () {
		d_garlic.SetActive(true);
		Obj_4.transform.localScale = new Vector3(1, 1, 1);
		Obj_3.transform.localScale = new Vector3(0, 1, 1);
	}

	/// <summary>
	/// Looks the clear object up by name on each call, then restarts its clear1 state and its
	/// sound.
	/// </summary>
	void Clear() {
		GameObject clear = GameObject.Find("clear");
		clear.GetComponent<Animator>().Play("clear1");
		clear.GetComponent<AudioSource>().Play();
	}

	void Audio_Knife() {
		gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Turns the tomato, onion and mint colliders back on together, whichever one was disabled; the
	/// garlic collider is not touched here.
	/// </summary>
	IEnumerator Active_Collider() {
		yield return new WaitForSeconds(0.1f);
		_tomato.GetComponent<Collider2D>().enabled = true;
		_onion.GetComponent<Collider2D>().enabled = true;
		_mint.GetComponent<Collider2D>().enabled = true;
	}
}

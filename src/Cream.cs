/*
 * Handles the tap on the cream: plays the c2 animation and sound, enables the colliders of
 * food_3's children, schedules arrow2 to appear, and for each set LoadLevel flag enables the
 * matching mold's collider and attaches a new cream copy to it. Start must have cached the six
 * molds before any tap. Each flag is tested separately, so several set flags give several copies.
 */
using UnityEngine;

public class Cream : MonoBehaviour {

	public GameObject heart;
	public GameObject flower;
	public GameObject spare;
	public GameObject star;
	public GameObject circle;
	public GameObject triangle;

	/// <summary>
	/// Prefab to copy; Start does not assign it, so it must be set in the Inspector.
	/// </summary>
	public GameObject cream;

	// Use this for initialization
	void Start () {
		// FindChild returns null for a missing child, so a renamed mold makes .gameObject throw
		// here.
		heart = GameObject.Find ("mold").transform.FindChild ("heart").gameObject;
		flower = GameObject.Find ("mold").transform.FindChild ("flower").gameObject;
		spare = GameObject.Find ("mold").transform.FindChild ("spare").gameObject;
		star = GameObject.Find ("mold").transform.FindChild ("star").gameObject;
		circle = GameObject.Find ("mold").transform.FindChild ("circle").gameObject;
		triangle = GameObject.Find ("mold").transform.FindChild ("triangle").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		gameObject.GetComponent<Animator> ().Play ("c2");
		gameObject.GetComponent<AudioSource> ().Play();
		GameObject f3 = GameObject.Find("food_3");
		foreach(Transform t3 in f3.transform){
			t3.gameObject.GetComponent<Collider2D>().enabled = true;
		}
		
		// arrow2 appears 0.7 s after the tap. The method is named as a string, so renaming Arrow
		// silently stops this.
		Invoke("Arrow",0.7f);

		if (LoadLevel.Alicia) {
			heart.GetComponent<Collider2D>().enabled = true;
			// Reparenting keeps the world position, so every copy sits at (0.01, -1.1) whatever
			// the mold's position.
			GameObject c1 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c1.transform.parent = heart.transform;
		}
		if (LoadLevel.Calista) {
			flower.GetComponent<Collider2D>().enabled = true;
			GameObject c2 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c2.transform.parent = flower.transform;
		}
		if (LoadLevel.Bradley) {
			spare.GetComponent<Collider2D>().enabled = true;
			GameObject c3 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c3.transform.parent = spare.transform;
		}
		if (LoadLevel.Daniel) {
			star.GetComponent<Collider2D>().enabled = true;
			GameObject c4 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c4.transform.parent = star.transform;
		}
		if (LoadLevel.Fred) {
			circle.GetComponent<Collider2D>().enabled = true;
			GameObject c5 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c5.transform.parent = circle.transform;
		}
		if (LoadLevel.Hina) {
			triangle.GetComponent<Collider2D>().enabled = true;
			GameObject c6 = Instantiate (cream, new Vector3(0.01f,-1.100f,0), Quaternion.identity) as GameObject;
			c6.transform.parent = triangle.transform;
		}
	}

	void Arrow(){
		GameObject ar2;
		// FindChild also finds inactive children, so arrow2 may be hidden, but GameObject.Find
		// needs complete to be active.
		ar2 = GameObject.Find("complete").transform.FindChild("arrow2").gameObject;
		ar2.SetActive (true);
	}
}

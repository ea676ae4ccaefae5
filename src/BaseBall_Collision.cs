/*
 * Grows the object named "bot" each time it enters this object's trigger. Once bot's x scale
 * equals 1.1, the script fades bot out and fades in the mold whose name matches the true LoadLevel
 * flag. It then plays the "clear" effect after 2 s and swaps Object_2 and Object_3 after 2.5 s.
 * Start hides every "Mold_1" mold at once, and both Update and OnTriggerEnter2D test the same 1.1
 * scale.
 */
using UnityEngine;

public class BaseBall_Collision : MonoBehaviour {
	public GameObject bot;
	public GameObject khuon;
	public GameObject[] mold;
	public GameObject obj2;
	public GameObject obj3;

	// load object đến component _start
	void Start () {
		bot = GameObject.Find ("bot");
		mold = GameObject.FindGameObjectsWithTag ("Mold_1");
		//fade mold
		foreach (GameObject mo in mold) {
			iTween.FadeTo (mo, 0f, 0);
		}
		obj2 = GameObject.Find ("Object_2");
		obj3 = GameObject.Find ("Object_3");
	

	}
	
	// Update is called once per frame
	void Update () {
		// This is tested every frame, so while the scale stays at 1.1 the fades are issued again
		// each frame.
		if (bot.transform.localScale.x == 1.1f) {
			iTween.FadeTo (bot, 0f, 1.5f);
			foreach (GameObject mo in mold) {
				//fade mold
				
				if ((LoadLevel.Bradley == true) && (mo.name == "spare")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
				
				if ((LoadLevel.Alicia == true) && (mo.name == "heart")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
				
				if ((LoadLevel.Calista == true) && (mo.name == "flower")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
				if ((LoadLevel.Daniel == true) && (mo.name == "star")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
				if ((LoadLevel.Fred == true) && (mo.name == "circle")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
				
				if ((LoadLevel.Hina == true) && (mo.name == "triangle")) {
					iTween.FadeTo (mo, 1f, 1.5f);
				}
			}
		}
	}

	void OnMouseDrag()	{
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "bot") {
			// Each entry adds 0.2 to x and y and sets z to 0; the sound starts only if it is not
			// already playing.
			bot.transform.localScale = new Vector3 (bot.transform.localScale.x + 0.2f, bot.transform.localScale.y + 0.2f, 0);
			if(!this.gameObject.GetComponent<AudioSource>().isPlaying){
				this.gameObject.GetComponent<AudioSource>().Play();
			}
		}
		// This check runs for any collider, not just "bot", so every entry made while the scale is
		// 1.1 schedules another Clear and Complete.
		if (bot.transform.localScale.x == 1.1f) {
			Invoke ("Clear", 2f);
			Invoke ("Complete", 2.5f);
		}
	}

	void Clear()
		{
		GameObject clear = GameObject.Find ("clear");
		clear.transform.localScale = new Vector3 (1, 1, 1);
		clear.GetComponent<Animator> ().Play ("clear1");
		clear.GetComponent<AudioSource> ().Play ();
		}
	
	void Complete()
	{
		// Object_2 is flattened to zero x scale, while Object_3 keeps x and y at 1 with z set to
		// 0.
		obj2.transform.localScale = new Vector3 (0f, 1f, 1f);
		obj3.transform.localScale = new Vector3 (1f, 1f, 0f);
	}
}

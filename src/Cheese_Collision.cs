/*
 * Grows the cheese slot of each true LoadLevel flag while "sp1" touches this trigger, and finishes
 * the step once a cheese passes 0.6. Finishing passes intMouse and intButton to the GM's
 * Spa_Control, hides sp1 and bowl under Object_5, plays "clear", and loads the "Baking" scene 4 s
 * later.
 */
using UnityEngine;

public class Cheese_Collision : LoadLevel {
	public Spa_Control control;
	public int intMouse;
	public int intButton;
	public GameObject[] Cheese;
	int count;
	void Start(){
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
		}
	/// <summary>
	/// Checked every frame; count keeps Complete to the first frame that a cheese is larger than 0.6.
	/// </summary>
	void Update(){
		foreach(GameObject cheese in Cheese)
		{
			if (count == 0 && cheese.transform.localScale.x > 0.6f) {
				Debug.Log("Fuck");
				Complete();
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name=="sp1")
		{
			// Flags map to slots in the same order as Characters: Alicia 0, Calista 1, Bradley 2,
			// Daniel 3, Fred 4, Hina 5.
			if(LoadLevel.Alicia==true)
			{
				
				// A cheese grows only while it is at most 0.6, so the last step takes it past 0.6;
				// e.g. slot 1 from 0.3 goes to 0.5, then 0.7.
				if(Cheese[0].transform.localScale.x <=0.6f)
				{
					// Slot 0 grows by 0.1 per touch, the others by 0.2.
					Cheese[0].transform.localScale=new Vector3(Cheese[0].transform.localScale.x+0.1f,Cheese[0].transform.localScale.y+0.1f,1f);
					Audio();
				}
				
			}
			if(LoadLevel.Calista==true)
			{
				if(Cheese[1].transform.localScale.x <=0.6f)
				{
					Cheese[1].transform.localScale=new Vector3(Cheese[1].transform.localScale.x+0.2f,Cheese[1].transform.localScale.y+0.2f,1f);
					Audio();
				}
			}
			if(LoadLevel.Bradley==true)
			{
				if(Cheese[2].transform.localScale.x <=0.6f)
				{
					Cheese[2].transform.localScale=new Vector3(Cheese[2].transform.localScale.x+0.2f,Cheese[2].transform.localScale.y+0.2f,1f);
					Audio();
				}
			}
			if(LoadLevel.Daniel==true)
			{
				if(Cheese[3].transform.localScale.x <=0.6f)
				{
					Cheese[3].transform.localScale=new Vector3(Cheese[3].transform.localScale.x+0.2f,Cheese[3].transform.localScale.y+0.2f,1f);
					Audio();
				}
			}
			if(LoadLevel.Fred==true)
			{
				if(Cheese[4].transform.localScale.x <=0.6f)
				{
					Cheese[4].transform.localScale=new Vector3(Cheese[4].transform.localScale.x+0.2f,Cheese[4].transform.localScale.y+0.2f,1f);
					Audio();
				}
			}
			if(LoadLevel.Hina==true)
			{
				if(Cheese[5].transform.localScale.x <=0.6f)
				{
					Cheese[5].transform.localScale=new Vector3(Cheese[5].transform.localScale.x+0.2f,Cheese[5].transform.localScale.y+0.2f,1f);
					Audio();
				}
			}
		}
	}
	void Complete(){
		count++;
		control.intMouse = intMouse;
		control.intButton = intButton;
		// transform.FindChild is used here because, unlike GameObject.Find, it also reaches
		// inactive children of Object_5.
		GameObject sp1 = GameObject.Find("Object_5").transform.FindChild("sp1").gameObject;
		sp1.SetActive(false);
		GameObject bowl = GameObject.Find("Object_5").transform.FindChild("bowl").gameObject;
		bowl.SetActive(false);
		GameObject clear = GameObject.Find("clear");
		clear.GetComponent<Animator>().Play("clear1");
		clear.GetComponent<AudioSource>().Play();
			// The 4 s delay lets the clear animation and sound play before the scene changes.
			Invoke("Load_Baking",4f);
		}

	void Load_Baking()
	{
		Application.LoadLevel ("Baking");
		// After requesting the scene load, runs LoadLevel's Awake through this override.
		Awake ();
	}

	public override void Awake(){
		base.Awake();
	}

	void Audio()
	{
		// Plays only when this object's parent is named "mouse4" and the sound is not already
		// playing.
		if (this.transform.parent.name == "mouse4" && !this.gameObject.GetComponent<AudioSource>().isPlaying) {
			this.gameObject.GetComponent<AudioSource>().Play();
		}
	}
	
}

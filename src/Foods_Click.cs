/*
 * Clicking a food button hides the button's parent and spawns a copy of the prefab in Food_1,
 * Food_2 or Food_3 whose name matches the button's name. Food_1 and Food_2 copies stack at the
 * click point on "Layer3" under the shape mold chosen by the LoadLevel flags. A Food_3 copy
 * replaces whatever sits under "food_3".
 */
using UnityEngine;

public class Foods_Click : MonoBehaviour {
	public GameObject[] Food_1;
	public GameObject[] Food_2;
	public GameObject[] Food_3;
	public GameObject centerObject;

	public  GameObject heart;
	public  GameObject flower;
	public  GameObject spare;
	public  GameObject star;
	public  GameObject circle;
	public  GameObject triangle;
	/// <summary>
	/// Static, so the count is shared by every Foods_Click and is kept across scenes.
	/// </summary>
	public static int order;


	void Start () {
		// Spawns centerObject at (0.01, -1.53), the same point Griddle_Cake's Oven moves the molds
		// back to.
		Instantiate (centerObject, new Vector3 (0.01f, -1.53f, -1), Quaternion.identity);        
		// load các thành phần_start 
		heart = GameObject.Find ("heart");
		flower=GameObject.Find("flower");
		spare=GameObject.Find("spare");
		star=GameObject.Find("star");
		circle=GameObject.Find("circle");
		triangle=GameObject.Find ("triangle");
	}

	void Update () {
		// Every frame, destroys all objects tagged "null".
		GameObject[] nul = GameObject.FindGameObjectsWithTag ("null");
		foreach (GameObject n in nul) {
			Destroy (n);
		}
	}

	
	void OnMouseDown () {
		// Deactivating the parent also deactivates this button, so it cannot be clicked again
		// until reactivated.
		this.gameObject.transform.parent.gameObject.SetActive (false);

		foreach (GameObject food_1 in Food_1) 
		{
			if (this.name == food_1.name) 
			{
				// Each spawn takes the next order as its sortingOrder, so later foods draw above
				// earlier ones; e.g. the third spawned food gets 3.
				order++;
			
				var food = Instantiate (food_1, this.transform.position, Quaternion.identity) as GameObject;			
				food.GetComponent<Renderer> ().sortingLayerName = "Layer3";
				food.GetComponent<Renderer> ().sortingOrder = order;
				// If several flags are true, later assignments replace earlier ones, so Hina's
				// triangle wins over the rest.
				if(LoadLevel.Alicia==true)
					food.transform.parent=heart.transform;
				if(LoadLevel.Calista==true)
					food.transform.parent=flower.transform;
				if(LoadLevel.Bradley==true)
					food.transform.parent=spare.transform;
				if(LoadLevel.Daniel==true)
					food.transform.parent=star.transform;
				if(LoadLevel.Fred==true)
					food.transform.parent=circle.transform;
				if(LoadLevel.Hina==true)
					food.transform.parent=triangle.transform;
			}
		}

		foreach (GameObject food_2 in Food_2) 
		{
			if (this.name == food_2.name) 
			{
				order++;

				var food = Instantiate (food_2, this.transform.position, Quaternion.identity) as GameObject;		
				food.GetComponent<Renderer> ().sortingLayerName = "Layer3";
				food.GetComponent<Renderer> ().sortingOrder = order;
				if(LoadLevel.Alicia==true)
					food.transform.parent=heart.transform;
				if(LoadLevel.Calista==true)
					food.transform.parent=flower.transform;
				if(LoadLevel.Bradley==true)
					food.transform.parent=spare.transform;
				if(LoadLevel.Daniel==true)
					food.transform.parent=star.transform;
				if(LoadLevel.Fred==true)
					food.transform.parent=circle.transform;
				if(LoadLevel.Hina==true)
					food.transform.parent=triangle.transform;
			}
		}

		foreach (GameObject food_3 in Food_3) 
		{
			if (this.name == food_3.name) 
			{
				GameObject food3 = GameObject.Find ("food_3");
				// Destroy takes effect at the end of the frame, so the old children vanish in the
				// same frame the new copy is added.
				foreach (Transform child in food3.transform) {
					Destroy (child.gameObject);
				}
				// Food_3 copies go to the fixed point (2.08, 0.77, 1), not the click point.
				var food = Instantiate (food_3, new Vector3(2.08f, 0.77f, 1), Quaternion.identity) as GameObject;	
				food.transform.parent = food3.transform;
			}
		}

		GameObject item_add = GameObject.Find ("item_add");
		// The add sound plays on every click, even when no prefab name matched.
		item_add.GetComponent<AudioSource> ().Play ();
			
	}
}

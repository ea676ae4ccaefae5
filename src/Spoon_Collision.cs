/*
 * Scores spoon contact with one shape mask, chosen by the active LoadLevel flag, and fades that
 * mask a step per counted contact until count reaches countCollision. All six mask colliders are
 * then disabled and Complete sets the next mouse and button in Spa_Control, also revealing sp1
 * when the parent is mouse3.
 */
using UnityEngine;

public class Spoon_Collision : MonoBehaviour {

	public Spa_Control control;
	public GameObject maskObj_heart;
	public GameObject maskObj_flower;
	public GameObject maskObj_square;
	public GameObject maskObj_star;
	public GameObject maskObj_circle;
	public GameObject maskObj_triangle;
	public int countCollision;
	public Vector2 fromToFade;
	public int count;
	float unitOpacity;
	public int intMouse;
	public int intButton;


	void Start() {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<Spa_Control>();
	}

	void Update() {

		if(count == 0) {
			maskObj_heart.GetComponent<Collider2D>().enabled = true;
			maskObj_flower.GetComponent<Collider2D>().enabled = true;
			maskObj_square.GetComponent<Collider2D>().enabled = true;
			maskObj_star.GetComponent<Collider2D>().enabled = true;
			maskObj_circle.GetComponent<Collider2D>().enabled = true;
			maskObj_triangle.GetComponent<Collider2D>().enabled = true;
			Spa_Control.MaskOpacity(maskObj_heart, fromToFade.x, 0);
			// Only the heart mask is set to the starting opacity here. unitOpacity follows the
			// same rule as in Mouse_Mask_Collision: (1, 0) over 100 counts gives -0.01 per count.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}

		// The countCollision >= 0 test stops this block once Complete has set -1. Using >= rather
		// than == still completes if count passes countCollision between two frames.
		if(countCollision >= 0 && count >= countCollision) {
			maskObj_heart.GetComponent<Collider2D>().enabled = false;
			maskObj_flower.GetComponent<Collider2D>().enabled = false;
			maskObj_square.GetComponent<Collider2D>().enabled = false;
			maskObj_star.GetComponent<Collider2D>().enabled = false;
			maskObj_circle.GetComponent<Collider2D>().enabled = false;
			maskObj_triangle.GetComponent<Collider2D>().enabled = false;
			Complete();
		}

	}

	/// <summary>
	/// OnTriggerStay2D fires on every physics step while the colliders overlap, so count measures
	/// time in contact rather than separate strokes.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		//Bradley
		if(LoadLevel.Bradley) {
			if(other.gameObject.name == maskObj_square.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_square, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();
			}
		}

		//Alicia
		if(LoadLevel.Alicia) {
			if(other.gameObject.name == maskObj_heart.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_heart, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();
			}
		}

		//Calista
		if(LoadLevel.Calista) {
			if(other.gameObject.name == maskObj_flower.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_flower, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();
			}
		}

		//Daniel
		if(LoadLevel.Daniel) {
			if(other.gameObject.name == maskObj_star.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_star, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();
			}
		}

		//Fred
		if(LoadLevel.Fred) {
			if(other.gameObject.name == maskObj_circle.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_circle, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();
			}
		}

		//Hina
		if(LoadLevel.Hina) {
			if(other.gameObject.name == maskObj_triangle.name) {
				count++;
				Spa_Control.MaskOpacity(maskObj_triangle, fromToFade.x + (count * unitOpacity), 0.5f);
				Audio();

			}
		}
	}

	public void Complete() {
		// Setting -1 keeps count from reaching it again, so Complete and sp1's activation run once.
		countCollision = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;
		if(transform.parent.gameObject.name == "mouse3") {
			GameObject sp = GameObject.Find("Object_5").transform.FindChild ("sp1").gameObject;
			sp.SetActive(true);
        }
    }

	/// <summary>
	/// The sound plays only under mouse3 and is not restarted while already playing, so continuous
	/// contact does not retrigger it on every step.
	/// </summary>
	void Audio() {
		if(transform.parent.name == "mouse3" && !gameObject.GetComponent<AudioSource>().isPlaying) {
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
}

/*
 * Drives a rubbing step. Each trigger contact with an object named like maskObj counts once and
 * fades the mask one step toward its target opacity. When the count reaches countCollision, the
 * mask collider is disabled and complete sets the next mouse and button in Spa_Control. Under a
 * mouse1 or mouse2 parent, completion also plays the shared clear animation and, three seconds
 * later, swaps which stage objects are shown by changing their scales.
 */
using UnityEngine;

public class Mouse_Mask_Collision : MonoBehaviour {

	public GameObject maskObj;
	public int countCollision;
	public Vector2 fromToFade;
	int count;
	float unitOpacity;
	public Spa_Control control;
	public int intMouse;
	public int intButton;

	public GameObject _clear; //나온 애니메이션

	public GameObject obj1;
	public GameObject obj2;

	public GameObject obj5;
	public GameObject obj4;

	public virtual void Start() {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<Spa_Control>();

		_clear = GameObject.Find("clear");

		obj1 = GameObject.Find("Object_1");
		obj2 = GameObject.Find("Object_2");

		obj5 = GameObject.Find("Object_5");
		obj4 = GameObject.Find("Object_4");
	}

	public virtual void Update() {

		if(count == 0) {
			maskObj.GetComponent<Collider2D>().enabled = true;
			Spa_Control.MaskOpacity(maskObj, fromToFade.x, 0);

			// Example: fromToFade (1, 0) with countCollision 4 gives unitOpacity -0.25, so hits 1
			// to 4 fade the mask to 0.75, 0.5, 0.25 and 0. A countCollision of 0 completes on the
			// first frame.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
		}

		if(count == countCollision) {
			maskObj.GetComponent<Collider2D>().enabled = false;
			complete();
		}

	}

	public virtual void complete() {
		// count only grows from 0, so after this it never equals countCollision again and complete
		// runs once.
		countCollision = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;

		if(transform.parent.name == "mouse1") {
			_clear.transform.localScale = new Vector3(1, 1, 1);
			_clear.GetComponent<Animator>().Play("clear1");
			_clear.GetComponent<AudioSource>().Play();

			Invoke("Object_1", 3.0f);
		}

		if(transform.parent.name == "mouse2") {
			_clear.transform.localScale = new Vector3(1, 1, 1);
			_clear.GetComponent<Animator>().Play("clear1");
			_clear.GetComponent<AudioSource>().Play();

			Invoke("Object_4", 3.0f);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == maskObj.name) {
			count++;
			Spa_Control.MaskOpacity(maskObj, fromToFade.x + (count * unitOpacity), 0.5f);
			// The sound is not restarted while it is already playing, so rapid hits do not cut it
			// off.
			if(transform.parent.name == "mouse1" && !gameObject.GetComponent<AudioSource>().isPlaying) {
				gameObject.GetComponent<AudioSource>().Play();
			}

			if(transform.parent.name == "mouse2" && !gameObject.GetComponent<AudioSource>().isPlaying) {
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}

	void Object_1() {
		obj1.transform.localScale = new Vector3(0, 1, 1);
		obj2.transform.localScale = new Vector3(1, 1, 0);
	}

	void Object_4() {
		obj4.transform.localScale = new Vector3(0, 1, 1);
		obj5.transform.localScale = new Vector3(1, 1, 0);
	}
}

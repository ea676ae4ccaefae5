using UnityEngine;

/// <summary>
/// Keeps this object within 1.8 units of otherGameOject; once farther, it jumps straight onto that
/// object's position rather than to the edge.
/// </summary>
public class Limited_Scope : MonoBehaviour {
	public GameObject otherGameOject;
	public float distance ;

	void Start () {
	}
	
	void Update () {
		distance = Vector3.Distance (transform.position, otherGameOject.transform.position);
		if (distance > 1.8f) {
			distance = 1.8f;
			transform.position = otherGameOject.transform.position;
		}
	}
	
	void OnMouseDown(){	
		// Turning off its own collider makes this object accept only one click.
		this.gameObject.GetComponent<Collider2D> ().enabled = false;
	}
}

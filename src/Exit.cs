using UnityEngine;

public class Exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Once inactive, the object receives no further mouse events.
	/// </summary>
	void OnMouseDown(){
		gameObject.SetActive (false);
	}
}

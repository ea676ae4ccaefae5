/*
 * One second after start, copies this object's intButton and intMouse into the Spa_Control on the
 * "GM"-tagged object.
 */
using UnityEngine;

public class Bowl_4 : MonoBehaviour {
	public int intButton;
	public int intMouse;
	public Spa_Control control;
	void Start(){
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<Spa_Control> ();
		Invoke ("Complete", 1f);
	}
	void Update(){}
	void Complete(){
		control.intButton = intButton;
		control.intMouse = intMouse;
	}
}

using UnityEngine;

/// <summary>
/// Holds the customer as static flags, which keep their values into "Baking". Awake chooses one
/// customer at random when none is set, and leaves a chosen one as it is.
/// </summary>
public class LoadLevel : MonoBehaviour {

	public static bool Alicia;
	public static bool Calista;
	public static bool Bradley;
	public static bool Daniel;
	public static bool Fred;
	public static bool Hina;

	public virtual void Awake() {
		if(Alicia || Calista || Bradley || Daniel || Fred || Hina) {
			return;
		}
		int customer = Random.Range(0, 6);
		Alicia = customer == 0;
		Calista = customer == 1;
		Bradley = customer == 2;
		Daniel = customer == 3;
		Fred = customer == 4;
		Hina = customer == 5;
	}
}

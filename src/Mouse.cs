/*
 * Mouse_Mask_Collision subclass whose complete override only calls the base version.
 */
using UnityEngine;

public class Mouse : Mouse_Mask_Collision {

	public override void complete() {
		base.complete();
	}
}

/*
 * Subclasses call SetUpReseteable so that StartPlay reruns their ResetObject.
 */
using UnityEngine;

public abstract class Reseteable : MonoBehaviour {

	public abstract void ResetObject();

	protected void SetUpReseteable() {
		Global.s_mainGameBehavior.RegisterResetable (this);
	}

}

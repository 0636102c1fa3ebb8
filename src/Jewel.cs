/*
 * A pickup that registers with the game at Start and reappears on reset.
 */
using UnityEngine;

public class Jewel : Reseteable {

	// Use this for initialization
	void Start () {
		Global.s_mainGameBehavior.RegisterJewel();
		SetUpReseteable();
	}

	public override void ResetObject()
	{
		gameObject.SetActive(true);
	}
}

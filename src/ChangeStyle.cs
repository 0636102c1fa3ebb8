/*
 * Registers in Global, then gives the ball its saved texture at Start.
 */
using UnityEngine;

public class ChangeStyle : MonoBehaviour {

	void Awake () {
		Global.s_changeStyle = this;
	}

	// Use this for initialization
	void Start () {
		GetComponent<ChangeBallTexture>().ChangeTexture(Global.GetTexturePlayer());
	}
}

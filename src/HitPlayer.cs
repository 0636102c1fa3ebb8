/*
 * Makes its collider a trigger and reports each player entry to the main game behavior's
 * PlayerHit.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class HitPlayer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GetComponent<Collider>().isTrigger = true;
	}
	
	void OnTriggerEnter(Collider c) {
		if(c.tag == Global.TagPlayer)
		{
			Global.s_mainGameBehavior.PlayerHit();
        }
	}
}

/*
 * On each player entry, calls PlayerLogic.Jump with m_distance and shows the "on" object in place
 * of the "off" one. ResetObject swaps them back, and nothing stops a second entry from jumping
 * again.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class FloorJump : Reseteable {

    public int m_distance = 1;

    public GameObject m_MaterialOn, m_MaterialOff;

    // Use this for initialization
    void Start () {
        SetUpReseteable();
    }
	
    void OnTriggerEnter (Collider c) {
        if(c.tag == Global.TagPlayer)
        {
            c.GetComponent<PlayerLogic>().Jump(m_distance);

            m_MaterialOn.SetActive(true);
            m_MaterialOff.SetActive(false);
        }
	}

    public override void ResetObject() {
        m_MaterialOn.SetActive(false);
        m_MaterialOff.SetActive(true);
    }
}

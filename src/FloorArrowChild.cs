/*
 * When the player enters this trigger, waits m_waitTime seconds and then starts the parent
 * FloorArrow and every linked passive arrow. ResetObject sets m_bReset, so a delayed CallMove that
 * arrives after a reset does nothing.
 */
using UnityEngine;

public class FloorArrowChild : Reseteable {
	public FloorPassiveArrow[] m_passiveArrows;
	public float m_waitTime;

	private bool m_bReset = true;

	// Use this for initialization
	void Start () 
	{
		SetUpReseteable();
	}

	void OnTriggerEnter(Collider c)
    {
		if(c.tag == Global.TagPlayer)
        {
			m_bReset = false;
			Invoke("CallMove", m_waitTime);
        }
    }
	
	void CallMove()
    {
		if (!m_bReset)
        {
			transform.parent.GetComponent<FloorArrow>().StartMove();
			foreach (FloorPassiveArrow item in m_passiveArrows)
			{
				item.StartMove();
			}
		}
    }

	public override void ResetObject()                                 
	{
		m_bReset = true;
	}
}

/*
 * The first Fall call drops the tile by making its Rigidbody non-kinematic and switches each
 * FloorFallChild to its active look. ResetObject freezes the body and zeroes its velocity. It also
 * restores the saved position and rotation, returns the children to their inactive look and clears
 * the flag so Fall works again.
 */
using UnityEngine;

public class FloorFall : Reseteable {
	public FloorFallChild[] m_floorChilds;

	private Rigidbody m_rigidbody;
	private Vector3 m_v3InitialPosition, m_v3InitialRotation;
	private bool m_bIsFalling;
	
	// Use this for initialization
	void Start () 
	{
		m_v3InitialPosition = transform.position;
		m_v3InitialRotation = transform.eulerAngles;
		m_rigidbody = GetComponent<Rigidbody>();
		SetUpReseteable();
	}

	public void Fall()
    {
		if (!m_bIsFalling)
        {
			m_bIsFalling = true;
			m_rigidbody.isKinematic = false;

			foreach (FloorFallChild item in m_floorChilds)
			{
				item.Active();
            }
        }
    }

	public override void ResetObject()                                 
	{
		m_rigidbody.isKinematic = true;
		m_rigidbody.velocity = Vector3.zero;
		m_bIsFalling = false;
		transform.position = m_v3InitialPosition;
		transform.eulerAngles = m_v3InitialRotation;

		foreach (FloorFallChild item in m_floorChilds)
		{
			item.Deactive();
		}
	}
}

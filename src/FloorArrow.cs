/*
 * Slides a floor tile from its start position m_distance units in the chosen direction, lerping
 * over m_time seconds once StartMove is called. Update is off after Start and only StartMove turns
 * it on. m_bIsMoved turns later StartMove calls into no-ops until ResetObject puts the tile back.
 */
using UnityEngine;

public class FloorArrow : Reseteable {

	public enum direction { forward, right, back, left };

	public direction m_direction;
	public float m_time = 0.1f;
	public int m_distance = 1;

	private Rigidbody m_rigidbody;
	private Transform m_transform;
	private Vector3 m_v3InitialPosition, m_v3FinalPosition, m_v3Direction;
	private float m_fElapsedTime;
	private bool m_bIsMoved;

	// Use this for initialization
	void Start () {
		m_v3InitialPosition = transform.position;
		switch (m_direction)
        {
			case direction.forward: m_v3Direction = Vector3.forward; break;
			case direction.right: m_v3Direction = Vector3.right; break;
			case direction.back: m_v3Direction = Vector3.back; break;
			case direction.left: m_v3Direction = Vector3.left; break;
        }
		m_v3FinalPosition = m_v3Direction * m_distance + m_v3InitialPosition;
		m_rigidbody = GetComponent<Rigidbody>();
		m_transform = GetComponent<Transform>();
		SetUpReseteable();
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		m_fElapsedTime += Time.deltaTime;

		// Lerp clamps t at 1, so with m_time 0.1 a frame that lands at 0.12 s still puts the tile
		// exactly on the end point.
		m_transform.position = Vector3.Lerp(m_v3InitialPosition, m_v3FinalPosition, m_fElapsedTime / m_time);

		if(m_fElapsedTime > m_time)
        {
			enabled = false;
        }
	}

	public override void ResetObject()                                 
	{
		m_rigidbody.isKinematic = true;
		m_rigidbody.velocity = Vector3.zero;
		m_bIsMoved = false;
		transform.position = m_v3InitialPosition;
	}

	public void StartMove()
    {
		if (!m_bIsMoved)
		{
			enabled = true;
			m_bIsMoved = true;
			m_fElapsedTime = 0f;
		}
	}
}

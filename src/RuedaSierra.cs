/*
 * Moves an object back and forth between its start x and start plus m_xMaxMove, a fixed step per
 * frame scaled by timeScale. Meanwhile it spins m_child about z in the direction of travel. A
 * negative m_xMaxMove puts the range to the left of the start, so the first move goes left.
 */
using UnityEngine;

public class RuedaSierra : Reseteable {

	public Transform m_child;
	public float m_xMaxMove = 5f;

	private Transform m_transformEnemy;
	private Vector3 m_v3InitialPosition;
	private float m_fSpeed = 0.02f, m_fRotSpeed;
	private float m_fXMaxLeft, m_fXMaxRight;
	private bool m_bToRight = true;
	
	// Use this for initialization
	void Start () 
	{
		m_transformEnemy = transform;
		m_v3InitialPosition = m_transformEnemy.position;

		// Spin is tied to speed: 0.02 times 200 gives 4 degrees per frame.
		m_fRotSpeed = m_fSpeed * 200;

		SetUpReseteable();

		if(m_xMaxMove < 0)
        {
			m_bToRight = false;
			m_fXMaxRight = m_transformEnemy.position.x;
			m_fXMaxLeft = m_transformEnemy.position.x + m_xMaxMove;
		}
		else
        {
			m_fXMaxRight = m_transformEnemy.position.x + m_xMaxMove;
			m_fXMaxLeft = m_transformEnemy.position.x;
        }
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (m_bToRight)
        {
			m_transformEnemy.Translate(Vector3.right * Time.timeScale * m_fSpeed);
			m_child.Rotate(0f, 0f, m_fRotSpeed * Time.timeScale);

			// The direction flips only once a bound is reached or passed, so the object can go
			// past it by up to one step.
			if(m_transformEnemy.position.x >= m_fXMaxRight)
            {
				m_bToRight = false;
            }
		}
		else
        {
			m_transformEnemy.Translate(Vector3.left * Time.timeScale * m_fSpeed);
			m_child.Rotate(0f, 0f, -m_fRotSpeed * Time.timeScale);

			if (m_transformEnemy.position.x <= m_fXMaxLeft)
			{
				m_bToRight = true;
			}
		}
	}

	public override void ResetObject()                                 
	{
		m_transformEnemy.position = m_v3InitialPosition;
		if(m_xMaxMove < 0)
        {
			m_bToRight = false;
		}
	}
}

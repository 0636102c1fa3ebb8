/*
 * Once the player is within 4 units along z, raises a wall by m_upPosition, a fixed step per frame
 * scaled by timeScale. When it reaches the top it snaps there and turns itself off. Update stays
 * off after Start until ResetObject turns it on and lowers the wall again.
 */
using UnityEngine;

public class FloorWall : Reseteable {
	public float m_upPosition = 1f;

	private Transform m_transformPlayer, m_transformEnemy;
	private Vector3 m_v3InitialPosition;
	private float m_fActivationDistance = 4, m_fSpeed = 0.03f;
	private bool m_mustRun = true;

	// Use this for initialization
	void Start () {
		m_transformPlayer = GameObject.FindGameObjectWithTag(Global.TagPlayer).transform;
		m_transformEnemy = transform;

		m_v3InitialPosition = m_transformEnemy.position;
		// Scaling the step by the height keeps the rise at about 34 frames at timeScale 1 for any
		// height. For example, 2 / 0.06 gives 33.3 steps.
		m_fSpeed *= m_upPosition;

		SetUpReseteable();

		enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (m_mustRun)
		{
			if ((m_transformEnemy.position - m_transformPlayer.position).z < m_fActivationDistance)
			{
				m_transformEnemy.Translate(Vector3.up * Time.timeScale * m_fSpeed);

				if (m_transformEnemy.position.y >= m_v3InitialPosition.y + m_upPosition)
				{
					enabled = false;
					m_transformEnemy.position = m_v3InitialPosition + Vector3.up * m_upPosition;
				}
			}
		}
	}

	public override void ResetObject()                                 
	{
		enabled = true;
		m_transformEnemy.position = m_v3InitialPosition;
	}
}

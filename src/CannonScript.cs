/*
 * After Fire, slides the ball backward at 10 units per second until its local z is more than 10
 * below the start, then stops. Reset puts the ball back at the saved local position.
 */
using UnityEngine;

public class CannonScript : MonoBehaviour {
	public Transform m_ball;

	private Vector3 m_v3IniPosition;
	private bool m_bFired;
	private float m_fSpeed = 10f;

	// Use this for initialization
	void Start () {
		m_v3IniPosition = m_ball.localPosition;
	}

	void Update()
    {
		if (m_bFired)
        {
			m_ball.Translate(Vector3.back * Time.deltaTime * m_fSpeed);
			if(m_v3IniPosition.z - m_ball.localPosition.z > 10f)
            {
				m_bFired = false;
            }
        }
	}

	public void Fire()
    {
		m_bFired = true;
    }

	public void Reset()
    {
		m_bFired = false;
		m_ball.localPosition = m_v3IniPosition;
	}
}

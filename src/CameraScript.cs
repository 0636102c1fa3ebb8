/*
 * Follows the player at the camera's starting offset in FixedUpdate, with the height kept at its
 * start value. Sideways motion is scaled toward the starting x by m_factorPosition. After PreWin,
 * z stays where it was, so the camera stops moving forward.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {
	public Transform m_player;
	private Transform m_transformCamera;
	private Vector3 m_v3Offset, m_v3Aux;
	private float m_fYPosition, m_fXPosition, m_fZPosition;
	private bool m_bWin;
	public float m_factorPosition = 0.9f;

	// Use this for initialization
	void Start () {
		m_transformCamera = transform;
		m_v3Offset = m_transformCamera.position - m_player.position;
		m_fYPosition = m_transformCamera.position.y;
		m_fXPosition = m_transformCamera.position.x;
	}
	
	void FixedUpdate () {
		m_v3Aux = m_player.position + m_v3Offset;
		m_v3Aux.x = m_fXPosition + m_factorPosition * (m_v3Aux.x - m_fXPosition);
		m_v3Aux.y = m_fYPosition;

		if(m_bWin)
        {
			m_v3Aux.z = m_fZPosition;
        }

		m_transformCamera.position = m_v3Aux;
	}

	public void PreWin()
    {
		m_fZPosition = m_transformCamera.position.z;
		m_bWin = true;
	}
}

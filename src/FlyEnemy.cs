/*
 * Once the player is within 1.5 units along z, drops an enemy from m_height to the ground,
 * speeding up each frame. On landing it pins the enemy at ground level and plays the hit sound.
 * Start detaches the shadow so it no longer follows the enemy, and lifts the enemy to m_height.
 * Update runs only after ResetObject, which also puts the speed back to 0.1.
 */
using UnityEngine;

public class FlyEnemy : Reseteable {

	public AudioSource m_audioSourceHit;
	public Transform m_shadow;
	public float m_height = 3;
	public float m_speed = 0.1f;

	private Transform m_transformPlayer, m_transformEnemy;
	private Vector3 m_v3InitialPosition;
	private float m_fActivationDistance = 1.5f;
	private bool m_mustRun = true;

	// Use this for initialization
	void Start () 
	{
		m_shadow.SetParent(null);
		m_transformPlayer = GameObject.FindGameObjectWithTag(Global.TagPlayer).transform;
		m_transformEnemy = transform;
		
		m_v3InitialPosition = m_transformEnemy.position;
		m_v3InitialPosition.y = m_height;
		m_transformEnemy.position = m_v3InitialPosition;
		
		SetUpReseteable();
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_mustRun)
		{
			if((m_transformEnemy.position - m_transformPlayer.position).z < m_fActivationDistance)
			{
				m_transformEnemy.Translate(Vector3.down * Time.timeScale * m_speed);
				// The speed grows 10% per frame: 0.1, 0.11, 0.121 and so on.
				m_speed *= 1.1f;
				if(m_transformEnemy.position.y <= 0)
				{
					enabled = false;
					// Start set y to m_height, so subtracting m_height lands the enemy at exactly
					// y = 0.
					m_transformEnemy.position = m_v3InitialPosition - Vector3.up * m_height;
					m_audioSourceHit.Play();
				}
			}
        }
	}

	public override void ResetObject()                                 
	{
		enabled = true;
		m_transformEnemy.position = m_v3InitialPosition;
		m_speed = 0.1f;
	}
}

/*
 * Plays an Animator-driven enemy's "Run" trigger once the enemy's z lead over the player drops
 * below 5, but only when m_mustRun is set. It also plays audio clips by index on request. Update
 * is switched off after Start and is turned back on only by ResetObject, after it fires "Reset".
 * So the distance check runs only from a reset until the first run.
 */
using UnityEngine;

public class AnimatedEnemy : Reseteable {
	public AudioSource[] m_audioSource;
	public bool m_mustRun;

	private Animator m_animator;
	private Transform m_transformPlayer, m_transformEnemy;
	private float m_fActivationDistance = 5f;

	// Use this for initialization
	void Start () {
		m_animator = GetComponent<Animator>();
		m_transformPlayer = GameObject.FindGameObjectWithTag(Global.TagPlayer).transform;
        m_transformEnemy = transform;
		SetUpReseteable();
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (m_mustRun)
        {
			if((m_transformEnemy.position - m_transformPlayer.position).z < m_fActivationDistance)
            {
				enabled = false;
				m_animator.SetTrigger("Run");
			}
        }
	}

	public override void ResetObject()                                 
	{
		m_animator.SetTrigger("Reset");
		enabled = true;
	}

	public void PlaySound(int id)
    {
		if (m_audioSource != null && m_audioSource.Length > id)
        {
			m_audioSource[id].Play();
        }
    }
}

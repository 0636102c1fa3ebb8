/*
 * The ball. StartMove puts it back where it stood at Start and sets it rolling forward; while the
 * button is held it steers sideways with the mouse. Jump sends it up and down so that it lands
 * its distance further along z. It picks up jewels and calls PreWin once on the FinalLane object.
 */
using UnityEngine;

public class PlayerLogic : MonoBehaviour {
	public float m_speed = 10f;
	public float m_steering = 1f;
	public float m_jumpHeight = 2f;

	private Transform m_transform;
	private Vector3 m_v3InitialPosition;
	private float m_fJumpStartZ, m_fJumpY, m_fJumpTime, m_fJumpElapsed;
	private int m_iJumpDistance;
	private bool m_bMoving, m_bSteering;

	// Use this for initialization
	void Start () {
		m_transform = transform;
		m_v3InitialPosition = m_transform.position;
	}

	// Update is called once per frame
	void Update () {
		if (!m_bMoving)
		{
			return;
		}
		Vector3 v3Position = m_transform.position;
		if (m_bSteering && Input.GetMouseButton(0))
		{
			v3Position.x += Input.GetAxis("Mouse X") * m_steering;
		}

		if (m_iJumpDistance > 0)
		{
			m_fJumpElapsed += Time.deltaTime;
			float fDone = m_fJumpElapsed >= m_fJumpTime ? 1f : m_fJumpElapsed / m_fJumpTime;
			v3Position.z = m_fJumpStartZ + m_iJumpDistance * fDone;
			v3Position.y = m_fJumpY + 4f * m_jumpHeight * fDone * (1f - fDone);
			if (fDone >= 1f)
			{
				m_iJumpDistance = 0;
			}
		}
		else
		{
			v3Position.z += m_speed * Time.deltaTime;
		}
		m_transform.position = v3Position;
	}

	public void StartMove()
	{
		m_transform.position = m_v3InitialPosition;
		m_iJumpDistance = 0;
		m_bMoving = true;
		m_bSteering = true;
	}

	public float GetZPosition()
	{
		return m_transform.position.z;
	}

	public void Hit()
	{
		m_bMoving = false;
	}

	public void PreWin()
	{
		m_bSteering = false;
	}

	public void Jump(int distance)
	{
		m_iJumpDistance = distance;
		m_fJumpStartZ = m_transform.position.z;
		m_fJumpY = m_transform.position.y;
		m_fJumpTime = distance / m_speed;
		m_fJumpElapsed = 0f;
	}

	void OnTriggerEnter(Collider c)
	{
		if (c.tag == Global.TagJewel)
		{
			Global.s_mainGameBehavior.AddJewel();
			c.gameObject.SetActive(false);
		}
		else if (c.tag == "FinalLane" && m_bSteering)
		{
			Global.s_mainGameBehavior.PreWin();
		}
	}
}

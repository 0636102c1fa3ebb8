/*
 * An arrow tile set off by another arrow: StartMove lights it and, after m_waitTime, starts the
 * parent FloorArrow and passes StartMove on to its own linked arrows. The active renderer's
 * enabled flag serves as the state, so a reset before the delay ends cancels the chained move.
 */
using UnityEngine;

public class FloorPassiveArrow : Reseteable {

	public FloorPassiveArrow[] m_passiveArrows;
	public Renderer m_activeRenderer, m_deactiveRenderer;
	public float m_waitTime;

	private Renderer m_renderer;

	// Use this for initialization
	void Start () {
		m_renderer = GetComponent<Renderer>();
		SetUpReseteable();
	}

	public void StartMove()
	{
		Invoke("CallMove", m_waitTime);
		m_activeRenderer.enabled = true;
		m_deactiveRenderer.enabled = false;
	}

	void CallMove()
	{
		if(m_activeRenderer.enabled)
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
		m_activeRenderer.enabled = false;
		m_deactiveRenderer.enabled = true;
	}
}

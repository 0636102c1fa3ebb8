/*
 * When the player enters, calls the parent FloorFall's Fall after 0.1 s. Active and Deactive swap
 * which of the two renderers is shown.
 */
using UnityEngine;

public class FloorFallChild : MonoBehaviour {

	public Renderer m_activeRenderer, m_deactiveRenderer;

    void OnTriggerEnter(Collider c) {
		if(c.tag == Global.TagPlayer)
		{
			Invoke("CallFall", 0.1f);
		}
	}

	private void CallFall()
	{
		transform.parent.GetComponent<FloorFall>().Fall();
	}

	public void Deactive()
    {
		m_activeRenderer.enabled = false;
		m_deactiveRenderer.enabled = true;
	}

	public void Active()
	{
		m_activeRenderer.enabled = true;
		m_deactiveRenderer.enabled = false;
	}
}

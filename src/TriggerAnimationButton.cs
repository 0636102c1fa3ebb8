/*
 * Fires the set trigger on the assigned Animator.
 */
using UnityEngine;

public class TriggerAnimationButton : MonoBehaviour {
	public Animator m_animator;
	public string m_triggerName;

	public void ActivateButton()
    {
		m_animator.SetTrigger(m_triggerName);
	}
}

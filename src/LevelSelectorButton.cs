/*
 * Fires the Animator's Next or Previous trigger, depending on which side this button is set to.
 * The default branch only logs.
 */
using UnityEngine;

public class LevelSelectorButton : MonoBehaviour {
	public enum Side { RIGHT, LEFT };
	public Side m_direction;
	public Animator m_animator;

	public void Movement()
    {
		switch (m_direction)
        {
			case Side.RIGHT:
				m_animator.SetTrigger("Next");
				break;
			case Side.LEFT:
				m_animator.SetTrigger("Previous");
				break;
			default:
				Debug.Log("ERROR");
				break;
		}
    }
}

/*
 * A skin button that picks the skin and returns to the level selector, or buys a locked skin for
 * m_prize coins. Skin 0 is always available; skin n uses unlock slot n - 1, so skin 1 checks slot
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetSkinButton : MonoBehaviour {
	public GameObject m_lock;
	public Text m_textPrize;
	public int m_skinId, m_prize = 10000;
	private bool m_bUnlocked;

	// Use this for initialization
	void Start () {
		if(m_skinId != 0)
        {
			if (Global.IsSkinUnlocked(m_skinId - 1))
            {
				m_bUnlocked = true;
			}
			else
            {
				m_lock.SetActive(true);
				m_textPrize.gameObject.SetActive(true);
				m_textPrize.text = "" + m_prize;
			}
        }
		else
        {
			m_bUnlocked = true;
		}
		
	}

	public void ChangeSkinOnClick()
	{
		if (m_bUnlocked)
        {
			// The saved id is the skin number itself, not its unlock slot.
			Global.SetTexturePlayer(m_skinId);
			Time.timeScale = 1f;
			SceneManager.LoadScene("LVLSelector");
		}

		else if (Global.HasEnoughCoins(m_prize))
        {
			Global.AddCoins(-m_prize);
			m_bUnlocked = true;
			m_lock.SetActive(false);
			m_textPrize.gameObject.SetActive(false);
			Global.SetUnlockedSkin(m_skinId - 1, true);
		}
		else
        {
			Debug.Log("NOT ENOUGH PRIZE!");
		}
	}
}

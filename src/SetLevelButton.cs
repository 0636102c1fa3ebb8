/*
 * A level button that loads the level's scene, or buys a locked level for m_prize coins. The
 * unlock state is read once in Start from the zero-based index m_levelId - 1. A purchase unlocks
 * it in place, and a later click loads it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SetLevelButton : MonoBehaviour {
	public GameObject m_lock;
	public Text m_textPrize;
	public int m_levelId, m_prize = 100000;
	private bool m_bUnlocked;

	// Use this for initialization
	void Start () {
		if (Global.IsLevelUnlocked(m_levelId - 1))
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

	// ChangeScene to the levelId scene
	public void ChangeLevelOnClick()
	{
		if (m_bUnlocked)
		{
			Time.timeScale = 1f;
			// Pads to two digits: level 7 loads LVL07 and level 12 loads LVL12.
			if(m_levelId < 10)
			{
				SceneManager.LoadScene("LVL0" + m_levelId);
			}
			else
            {
				SceneManager.LoadScene("LVL" + m_levelId);
            }
			
		}

		else if (Global.HasEnoughCoins(m_prize))
		{
			Global.AddCoins(-m_prize);
			m_bUnlocked = true;
			m_lock.SetActive(false);
			m_textPrize.gameObject.SetActive(false);
			Global.SetUnlockedLevel(m_levelId - 1, true);
		}
		else
        {
			Debug.Log("NOT ENOUGH PRIZE!");
		}
	}
}

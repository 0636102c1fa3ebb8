/*
 * Shows the coin total on this Text and hands the Text to Global so AddCoins can refresh it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinText : MonoBehaviour {
	private Text m_textCoins;

	// Use this for initialization
	void Start () {
		m_textCoins = GetComponent<Text>();

		m_textCoins.text = "" + Global.GetCoins();

		Global.s_textCoins = m_textCoins;
	}
}

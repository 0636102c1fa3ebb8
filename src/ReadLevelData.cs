/*
 * Shows a level's best jewel count out of 20 or its best percent. m_level counts from 1, so level
 * 3 reads index 2, and unknown levels show 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReadLevelData : MonoBehaviour {
	public enum Data { JEWEL, PERCENT };
	public Data m_data;
	public int m_level;
	private Text m_text;

	// Use this for initialization
	void Start () {
		m_text = GetComponent<Text>();

		switch (m_data)
		{
			case Data.JEWEL:
				m_text.text = "" + Global.GetJewel(m_level - 1) + "/20";
				break;
			case Data.PERCENT:
				m_text.text = "" + Global.GetPercent(m_level - 1) + "%";
				break;
			default:
				Debug.Log("ERROR");
				break;
		}
	}
}

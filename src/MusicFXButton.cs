/*
 * A toggle for sound effects or music that shows one of two objects and saves the state through
 * Global. Start reads the current 1/0 flag, so LoadPlayerData must have run before it. Start goes
 * through SetState, which writes the same value back to PlayerPrefs and the mixer.
 */
using UnityEngine;

public class MusicFXButton : MonoBehaviour {
	public enum Sound { FX, MUSIC};
	public Sound m_sound;
	public GameObject m_transformOn, m_transformOff;

	private bool m_bState;

	// Use this for initialization
	void Start () {
		switch (m_sound)
		{
			case Sound.FX:
				SetState(Global.s_bFX == 1);
				break;
			case Sound.MUSIC:
				SetState(Global.s_bMusic == 1);
				break;
			default:
				Debug.Log("ERROR");
				break;
		}
	}

	public void Switch()
    {
		// Flips the stored state, and each press applies the mixer volume and saved key again.
		SetState(!m_bState);
	}
	
	void SetState(bool state)
    {
		m_bState = state;
		if (state)
        {
			m_transformOff.SetActive (false);
			m_transformOn.SetActive (true);

			switch (m_sound)
			{
				case Sound.FX:
					Global.SaveFXState(true);
					break;
				case Sound.MUSIC:
					Global.SaveMusicState(true);
					break;
				default:
					Debug.Log("ERROR");
					break;
			}
		}
		else
        {
			m_transformOff.SetActive (true);
			m_transformOn.SetActive (false);

			switch (m_sound)
			{
				case Sound.FX:
					Global.SaveFXState(false);
					break;
				case Sound.MUSIC:
					Global.SaveMusicState(false);
					break;
				default:
					Debug.Log("ERROR");
					break;
			}
		}
    }

	
}

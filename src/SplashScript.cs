/*
 * Hands its mixer, clips and music source to Global, keeps the music object across scene loads,
 * loads saved data, then loads m_nextScene after m_waitTime seconds.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class SplashScript : MonoBehaviour {
	public AudioMixer m_audioMixer;
	public AudioClip[] m_audioClips;
	public AudioSource m_musicSource;
	public string m_nextScene = "LVLSelector";
	public float m_waitTime = 2f;

	// Use this for initialization
	void Start () {
		Global.s_audioMixer = m_audioMixer;
		Global.s_audioClips = m_audioClips;
		Global.s_musicSource = m_musicSource;
		DontDestroyOnLoad(m_musicSource.gameObject);

		Global.LoadPlayerData();

		Invoke("LoadNextScene", m_waitTime);
	}

	void LoadNextScene()
	{
		SceneManager.LoadScene(m_nextScene);
	}
}

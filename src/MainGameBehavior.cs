/*
 * Runs one level. Awake sets up shared state and reads the finish line's Z. Update turns the
 * player's Z into a progress percentage and starts play on the first mouse press. PlayerHit, or
 * PreWin followed by Win, ends a run by freezing time, showing the result screen and saving
 * through CheckToSave. StartPlay, also used for restarts, clears the jewel count, resets every
 * registered Reseteable and resumes time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ChartboostSDK;

public class MainGameBehavior : MonoBehaviour {

	//Attributes
	public PlayerLogic m_logicPlayer;
	public GameObject m_restartButton;
	public GameObject m_winScreen;
	public GameObject m_looseScreen;
	public GameObject m_pauseScreen;
	public GameObject m_ingameScreen;
	public Text m_textGameOver;
	public Text m_textJewelsPlaying;
	public Text m_textJewels;
	public Text m_textTime;
	public Text m_textPercent;
	public Text m_textLoosePercent;
	public Text m_textLooseJewel;
	public Text m_textWinJewel;
	public Scrollbar m_scrollbarLoose;

	//Property
	public int m_level = 1;
	public float m_newSpeed = 1.0f;

	/// <summary>
	/// Filled through RegisterResetable; it is created in Awake, so registering earlier would
	/// throw.
	/// </summary>
	private List<Reseteable> m_lResetableObjects;
	private float m_fTotalTime;
	private float m_fFinalLaneZPosition;
	private int m_iJewelsCollected;
	private int m_iTotalJewels;
	private int m_iPercent;
	private int m_iPlayedGames;
	private bool m_bIsPlaying;
	private bool m_bFirstRun = true;
	private bool m_bChartboostTurn;

	void Awake()
	{
		Global.s_mainGameBehavior = this;
		Global.SetMaxLifes ();
		
		m_lResetableObjects = new List<Reseteable>();
		Time.timeScale = m_newSpeed;
		
		// Makes the inspector value zero-based, so level 1 reaches ChangeMusic and SaveLevelInfo
		// as 0.
		m_level--;
		m_iPlayedGames = 0;
		
		m_fFinalLaneZPosition = GameObject.FindGameObjectWithTag ("FinalLane").transform.position.z;
		m_textPercent.text = "0%";
		
		m_textJewelsPlaying.text = string.Empty + m_iJewelsCollected;
		
		Global.ChangeMusic (m_level);
	}

	void Update() {
		if (m_bIsPlaying)
		{
			// Floor of player Z over finish Z; for example, Z 45 with the finish at 90 gives 50.
			m_iPercent = (int)Mathf.Floor(m_logicPlayer.GetZPosition() * 100 / m_fFinalLaneZPosition);
			m_textPercent.text = string.Empty + m_iPercent + "%";
		}
		
		// m_bFirstRun keeps later presses from restarting the run.
		if (m_bFirstRun && Input.GetMouseButton(0))
		{
			StartPlay();
			m_bFirstRun = false;
		} 
	}

	public void PlayerHit() {
		m_logicPlayer.Hit ();
		m_bIsPlaying = false;
		Time.timeScale = 0;
		m_looseScreen.SetActive (true);
		m_ingameScreen.SetActive (false);
		m_textLooseJewel.text = m_iJewelsCollected + "/" + m_iTotalJewels;
		
		// Maps the percentage to a 0 to 1 size, so 50 gives 0.5.
		m_scrollbarLoose.size = m_iPercent * 1.0f / 100.0f;
		
		m_textLoosePercent.text = string.Empty + m_iPercent + "%";
		
		CheckToSave ();
		
		if (m_iPlayedGames % 1 == 0)
		{
			if (m_bChartboostTurn)
			{
				if (Chartboost.hasInterstitial(CBLocation.GameOver))
				{
					Chartboost.showInterstitial(CBLocation.GameOver);
					m_bChartboostTurn = false;
				}
				else
					Chartboost.cacheInterstitial(CBLocation.GameOver);
			}
			else
			{
				if (Chartboost.hasInterstitial(CBLocation.GameOver))
					Chartboost.showInterstitial(CBLocation.GameOver);
				else
					Chartboost.cacheInterstitial(CBLocation.GameOver);
			}
		}
		
		// Incremented before the text is set, so the first loss shows "1 try".
		m_iPlayedGames ++;
		
		switch (m_iPlayedGames) 
		{
		case 1:
			m_textGameOver.text = "1 try";
			break;
		default:
			m_textGameOver.text = string.Empty + m_iPlayedGames + " tries";
			break;
		}
	}

	public void PreWin() {
		m_logicPlayer.PreWin();
		Camera.main.GetComponent<CameraScript>().PreWin();
		// Invoke uses scaled time, so at speed 1 Win follows 1.1 seconds later.
		Invoke ("Win", 1.1f);
	}

	public void Win() {
		m_ingameScreen.SetActive (false);
		m_winScreen.SetActive (true);
		m_textWinJewel.text = m_iJewelsCollected + "/" + m_iTotalJewels;
		// Set before CheckToSave so that a win is stored as 100 percent.
		m_iPercent = 100;
		Time.timeScale = 0;

		CheckToSave ();
	}

	public void Pause() {
		m_pauseScreen.SetActive(true);
		m_ingameScreen.SetActive(false);
		
		Time.timeScale = 0.0f;
	}

	public void Unpause() {
		m_pauseScreen.SetActive(false);
		m_ingameScreen.SetActive(true);
		
		Time.timeScale = m_newSpeed;
	}

	/// <summary>
	/// Called on both win and loss, so every ended run adds its collected jewels as coins.
	/// </summary>
	public void CheckToSave() {
		Global.AddCoins(m_iJewelsCollected);
		Global.SaveLevelInfo(m_level, m_iJewelsCollected, m_iPercent);
	}

	public void StartPlay() {

		m_logicPlayer.StartMove ();

		m_looseScreen.SetActive (false);
		m_ingameScreen.SetActive (true);

		m_fTotalTime = 0;
		m_iJewelsCollected = 0;

		m_textJewelsPlaying.text = string.Empty + m_iJewelsCollected;

		Time.timeScale = m_newSpeed;
		
		foreach (Reseteable item in m_lResetableObjects) {
			item.ResetObject();
		}

		m_bIsPlaying = true;

		// Preloads the game-over ad so it can be ready by PlayerHit.
		if (!Chartboost.hasInterstitial (CBLocation.GameOver))
			Chartboost.cacheInterstitial(CBLocation.GameOver);
	}


	public void AddJewel() {
		m_iJewelsCollected ++;
		m_textJewelsPlaying.text = string.Empty + m_iJewelsCollected;
	}

	public void RegisterJewel() {
		m_iTotalJewels ++;
	}

	public void RegisterResetable(Reseteable reseteableObject) {
		m_lResetableObjects.Add (reseteableObject);
	}

	public bool IsPlaying() {
		return m_bIsPlaying;
	}

}

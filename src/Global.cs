/*
 * Holds the game's shared state in static fields and keeps it in step with PlayerPrefs. That state
 * covers lives, coins, the chosen skin, per-level jewel and percent records, level and skin unlock
 * flags, premium status and audio toggles. LoadPlayerData must run first, after s_audioMixer is
 * assigned, because it allocates the arrays that most accessors index. Setters change the
 * in-memory value and write the matching key. Only SaveLevelInfo calls PlayerPrefs.Save.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Global
{
	public static MainGameBehavior s_mainGameBehavior;
	public static ChangeStyle s_changeStyle;
	public static AudioMixer s_audioMixer;
	public static AudioClip[] s_audioClips;
	public static AudioSource s_musicSource;
	public static int s_numberOfLevels = 8, s_numberOfSkins = 6, s_coinsCollected, s_idTexturePlayer;
	public static bool s_unlockedAll;

	public static string TagPlayer = "Player", TagJewel = "Jewel", TagFallFloor = "FallParent";

	public static int s_playerInitialLifes = 10; //to decide the number of fails
	/// <summary>
	/// This is 0 until SetMaxLifes copies s_playerInitialLifes into it.
	/// </summary>
	private static int s_playerActualLifes;

	/// <summary>
	/// The coin label registered by CoinText; AddCoins refreshes it while it is set.
	/// </summary>
	public static Text s_textCoins;
	/// <summary>
	/// Audio toggles held as 1 for on and 0 for off, matching the FX and Music keys.
	/// </summary>
	public static int s_bFX, s_bMusic;

	public static int[] s_jewelLevel, s_percentLevel;
	public static bool[] s_unlockedLevels, s_unlockedSkins;

	//Life's functions
	public static void SetMaxLifes()
	{
		s_playerActualLifes = s_playerInitialLifes;
	}
	public static int GetPlayerLifes()
	{
		return s_playerActualLifes;
	}
	/// <summary>
	/// Subtracts i and returns the new count, so 10 lives minus 3 gives 7.
	/// </summary>
	public static int ReducePlayerLifes(int i)
	{
		s_playerActualLifes -= i;
		return s_playerActualLifes;
	}

	//Coin's functions
	public static int GetCoins()
    {
		return s_coinsCollected;
	}
	public static bool HasEnoughCoins(int prize)
    {
		return prize <= s_coinsCollected;
	}
	/// <summary>
	/// Spending uses this too: the buy buttons pass a negative price. The new total is written to
	/// the Coins key.
	/// </summary>
	public static void AddCoins(int coins)
    {
		s_coinsCollected += coins;
		PlayerPrefs.SetInt("Coins", s_coinsCollected);
		if(s_textCoins != null)
        {
			s_textCoins.text = "" + s_coinsCollected;
        }
    }

	//Skin's functions
	public static int GetTexturePlayer()
    {
		return s_idTexturePlayer;
	}
	public static void SetTexturePlayer(int id)
    {
		s_idTexturePlayer = id;
		PlayerPrefs.SetInt("IdTexture", id);
	}


    //Unlock stuff
    #region //PREMIUM
    public static bool IsLevelUnlocked(int level)
	{
		return s_unlockedLevels[level];
	}
    /// <summary>
    /// Writes 1 or 0 under "UnlockedLevel" plus the index, which is the key LoadPlayerData reads
    /// for levels 4 and up.
    /// </summary>
    public static void SetUnlockedLevel(int level, bool b)
    {
        s_unlockedLevels[level] = b;
        if (b)
        {
            PlayerPrefs.SetInt("UnlockedLevel" + level, 1);
        }
        else
        {
            PlayerPrefs.SetInt("UnlockedLevel" + level, 0);
        }
    }

    #endregion

    #region //SKIN_BOUGHT
    public static bool IsSkinUnlocked(int skin)
	{
        return s_unlockedSkins[skin];
	}
    public static void SetUnlockedSkin(int skin, bool b)
    {
        s_unlockedSkins[skin] = b;
        if (b)
        {
            PlayerPrefs.SetInt("UnlockedSkin" + skin, 1);
        }
        else
        {
            PlayerPrefs.SetInt("UnlockedSkin" + skin, 0);
        }
    }

    #endregion

    //Level Data
    public static int GetJewel(int level)
    {
		// An index at or beyond the array length, or arrays that are not loaded yet, read as 0
		// instead of throwing.
		if (s_jewelLevel != null && s_jewelLevel.Length > level)
        {
			return s_jewelLevel[level];
        }
		return 0;
	}

	public static int GetPercent(int level)
    {
		if (s_percentLevel != null && s_percentLevel.Length > level)
		{
			return s_percentLevel[level];
		}
		return 0;
	}

	//Premium
	public static bool IsPremium()
	{
		return s_unlockedAll;
	}
	/// <summary>
	/// Sets the flag and unlocks every level and skin in memory. Only the Premium key is written,
	/// and LoadPlayerData rebuilds the unlocks from it.
	/// </summary>
	public static void ChangeToPremium()
    {
		s_unlockedAll = true;
		PlayerPrefs.SetInt("Premium", 1);
		for(int i = 0; i < s_numberOfLevels; i++)
        {
			s_unlockedLevels[i] = true;
        }

		for (int i = 0; i < s_numberOfSkins; i++)
		{
			s_unlockedSkins[i] = true;
		}
	}

    //Save-Load
#region
    public static void LoadPlayerData()
    {
		s_unlockedAll = (PlayerPrefs.GetInt("Premium", 0) != 0);

		s_jewelLevel = new int[s_numberOfLevels];
		s_percentLevel = new int[s_numberOfLevels];
		s_unlockedLevels = new bool[s_numberOfLevels];
		for (int i = 0; i < s_numberOfLevels; i++)
		{
			s_jewelLevel[i] = PlayerPrefs.GetInt("Jewel" + i, 0);
			s_percentLevel[i] = PlayerPrefs.GetInt("Percent" + i, 0);

			// The first four levels are always open, and premium opens the rest whatever their
			// saved key says.
			if(i < 4 || s_unlockedAll)
            {
				s_unlockedLevels[i] = true;
			}
			else
            {
				s_unlockedLevels[i] = (PlayerPrefs.GetInt("UnlockedLevel" + i, 0) != 0);
			}
		}

		s_unlockedSkins = new bool[s_numberOfSkins];
		for(int i = 0; i < s_numberOfSkins; i++)
        {
			s_unlockedSkins[i] = (PlayerPrefs.GetInt("UnlockedSkin" + i, 0) != 0) || s_unlockedAll;
        }

		s_coinsCollected = PlayerPrefs.GetInt("Coins", 0);
		
		s_idTexturePlayer = PlayerPrefs.GetInt("IdTexture", 0);

		// Missing keys default to on. The values are mixer decibels: FX at 0 and music at -20 when
		// on, -80 for either when off.
		s_bFX = PlayerPrefs.GetInt("FX", 1);
		if (s_bFX == 1)
			s_audioMixer.SetFloat("FXVolume", 0);
		else
			s_audioMixer.SetFloat("FXVolume", -80);

		s_bMusic = PlayerPrefs.GetInt("Music", 1);
		if (s_bMusic == 1)
			s_audioMixer.SetFloat("MusicVolume", -20);
		else
			s_audioMixer.SetFloat("MusicVolume", -80);
	}

	public static void SaveLevelInfo(int level, int jewel, int percent)
    {
		// Records only improve, and jewels and percent are compared separately. A run with 5
		// jewels leaves a saved 8 in place but can still raise the percent.
		if (jewel > s_jewelLevel[level])
        {
			s_jewelLevel[level] = jewel;
			PlayerPrefs.SetInt("Jewel" + level, jewel);
		}
		if (percent > s_percentLevel[level])
        {
			s_percentLevel[level] = percent;
			PlayerPrefs.SetInt("Percent" + level, percent);
		}
		PlayerPrefs.Save();
	}

	public static void SaveFXState(bool state)
    {
		if (state)
        {
			PlayerPrefs.SetInt("FX", 1);
			s_bFX = 1;
			s_audioMixer.SetFloat("FXVolume", 0);
		}
		else
        {
			PlayerPrefs.SetInt("FX", 0);
			s_audioMixer.SetFloat("FXVolume", -80);
			s_bFX = 0;
		}
    }

	public static void SaveMusicState(bool state)
	{
		if (state)
		{
			PlayerPrefs.SetInt("Music", 1);
			s_audioMixer.SetFloat("MusicVolume", -20);
			s_bMusic = 1;
		}
		else
		{
			PlayerPrefs.SetInt("Music", 0);
			s_audioMixer.SetFloat("MusicVolume", -80);
			s_bMusic = 0;
		}
	}

	public static void ResetData()
    {
		for(int i = 0; i < s_numberOfLevels; i++)
        {
			s_jewelLevel[i] = 0;
			PlayerPrefs.SetInt("Jewel" + i, 0);
			s_percentLevel[i] = 0;
			PlayerPrefs.SetInt("Percent" + i, 0);
			// Both arrays were just zeroed, so this changes no values; it only calls
			// PlayerPrefs.Save.
			SaveLevelInfo(i, 0, 0);
			if (i < 4 || s_unlockedAll)
			{
				SetUnlockedLevel(i, true);
			}
			else
			{
				SetUnlockedLevel(i, false);
			}
		}

		for(int i = 0; i < s_numberOfSkins; i++)
        {
            
			// Skins stay unlocked only for premium players, and the premium flag itself is kept.
			SetUnlockedSkin(i, s_unlockedAll);
        }

		SaveFXState(true);
		SaveMusicState(true);
		PlayerPrefs.SetInt("Coins", 0);
		s_coinsCollected = 0;
		PlayerPrefs.SetInt("IdTexture", 0);
		s_idTexturePlayer = 0;
	}
#endregion
	
	//MUSIC
	public static void ChangeMusic(int level)
    {
		// The level wraps around the clip list: with 3 clips, level 4 plays index 1.
		if(s_audioClips != null && s_audioClips.Length > level % s_audioClips.Length)
        {
			s_musicSource.clip = s_audioClips[level % s_audioClips.Length];
			s_musicSource.Play();
		}
	}
}

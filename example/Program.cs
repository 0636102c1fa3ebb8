/*
 * The host's part that Unity plays in the real game: builds the splash scene and one short level
 * the way their scenes hold them, then runs frames through the engine stand-in and prints what a
 * player would see.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Handles to the objects of one built level, kept so Main and the tests can read and drive them.
/// </summary>
public class Level {
	public PlayerLogic m_ball;
	public MainGameBehavior m_game;
	public GameObject m_camera, m_jewel;
	public FloorJump m_jump;
	public Material m_ballMaterial;
}

/// <summary>
/// Helpers that build objects in the engine's scene and step it in frames of s_frame seconds.
/// </summary>
public static class Scenes {
	public static float s_frame = 0.05f;

	/// <summary>
	/// Makes a named object at (x, 0, z) with the tag and returns its new component of type T. The
	/// object joins the scene at once and gets Awake and Start on the next Engine.Frame.
	/// </summary>
	public static T Add<T>(string name, float x = 0, float z = 0, string tag = "Untagged") where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0, z);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// An inactive object: the engine sends it no messages and tag lookups skip it until something
	/// calls SetActive(true).
	/// </summary>
	public static GameObject Hidden(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	public static void Run(float seconds)
	{
		// Rounds to whole frames: 4.5 s gives 4.5 / 0.05 + 0.5 = 90.5, cut to 90 frames. The 0.5
		// keeps a quotient just under a whole number from losing a frame.
		for (int i = (int)(seconds / s_frame + 0.5f); i > 0; i--)
		{
			Engine.Frame(s_frame);
		}
	}

	public static SplashScript Splash(string nextScene)
	{
		SplashScript splash = Add<SplashScript>("Splash");
		splash.m_audioMixer = new AudioMixer();
		splash.m_audioClips = new AudioClip[] { new AudioClip { name = "Level1" }, new AudioClip { name = "Level2" } };
		// The music object is made before the load. SplashScript's Start marks it
		// DontDestroyOnLoad, so it stays in the scene when the load unloads the rest.
		splash.m_musicSource = Add<AudioSource>("Music");
		splash.m_nextScene = nextScene;
		// Cleared so the loop waits for this splash's own LoadScene, which its Start schedules
		// m_waitTime (2 s, 40 frames) later. If nextScene is never loaded, the loop does not end.
		SceneManager.loadedScene = null;
		while (SceneManager.loadedScene != nextScene)
		{
			Engine.Frame(s_frame);
		}
		return splash;
	}

	// The level: the ball at z 0, a jewel at x 2, z 30, an obstacle at x 0, z 60, a FloorJump of
	// 10 at x 2, z 70 and the FinalLane object at z 100.
	public static Level Level()
	{
		Level level = new Level();
		level.m_ball = Add<PlayerLogic>("Ball", tag: Global.TagPlayer);
		level.m_ball.gameObject.AddComponent<Collider>();
		ChangeBallTexture ballTexture = level.m_ball.gameObject.AddComponent<ChangeBallTexture>();
		// Each index from 0 to s_numberOfSkins gets a texture named Skin plus the index.
		ballTexture.m_listTexture = new Texture[Global.s_numberOfSkins + 1];
		for (int i = 0; i < ballTexture.m_listTexture.Length; i++)
		{
			ballTexture.m_listTexture[i] = new Texture { name = "Skin" + i };
		}
		// The same Material is kept in the Level so callers can read the texture that
		// ChangeStyle's Start puts on the ball.
		ballTexture.m_material = level.m_ballMaterial = new Material();
		level.m_ball.gameObject.AddComponent<ChangeStyle>();

		CameraScript camera = Add<CameraScript>("Camera", 0, -5, "MainCamera");
		camera.gameObject.AddComponent<Camera>();
		camera.m_player = level.m_ball.transform;
		level.m_camera = camera.gameObject;

		level.m_jewel = Add<Jewel>("Jewel", 2, 30, Global.TagJewel).gameObject;
		level.m_jewel.AddComponent<Collider>().isTrigger = true;
		Add<HitPlayer>("Obstacle", 0, 60).gameObject.AddComponent<Collider>();
		FloorJump jump = level.m_jump = Add<FloorJump>("Jump", 2, 70);
		jump.gameObject.AddComponent<Collider>().isTrigger = true;
		jump.m_distance = 10;
		jump.m_MaterialOn = Hidden("JumpOn");
		jump.m_MaterialOff = new GameObject("JumpOff");
		Collider finalLane = Add<Collider>("FinalLane", 0, 100, "FinalLane");
		finalLane.isTrigger = true;
		// Against the ball's 1-unit box, the overlap test needs |dx| < (20 + 1) / 2 = 10.5 and
		// |dz| < 1. So the ball meets it anywhere across the lane as it passes z 100.
		finalLane.size = new Vector3(20, 20, 1);

		MainGameBehavior game = level.m_game = Add<MainGameBehavior>("Game");
		game.m_logicPlayer = level.m_ball;
		game.m_winScreen = Hidden("WinScreen");
		game.m_looseScreen = Hidden("LooseScreen");
		game.m_pauseScreen = Hidden("PauseScreen");
		game.m_ingameScreen = new GameObject("IngameScreen");
		game.m_textGameOver = Add<Text>("GameOverText");
		game.m_textJewelsPlaying = Add<Text>("JewelsPlayingText");
		game.m_textPercent = Add<Text>("PercentText");
		game.m_textLoosePercent = Add<Text>("LoosePercentText");
		game.m_textLooseJewel = Add<Text>("LooseJewelText");
		game.m_textWinJewel = Add<Text>("WinJewelText");
		game.m_scrollbarLoose = Add<Scrollbar>("LooseBar");
		// One frame runs Awake and Start for everything above, so PlayerLogic records its start at
		// z 0 and the Jewel registers before the level is returned.
		Engine.Frame(s_frame);
		return level;
	}

	// One frame with the button held and the mouse moved by mouseX.
	public static void Press(float mouseX = 0)
	{
		// Mouse X stays set after this frame, but PlayerLogic reads it only while button 0 is
		// held, so later frames do not steer.
		Input.mouseButtons[0] = true;
		Input.axes["Mouse X"] = mouseX;
		Engine.Frame(s_frame);
		Input.mouseButtons[0] = false;
	}
}

public static class Program {
	static void Show(Level level, string step)
	{
		MainGameBehavior game = level.m_game;
		// The win screen is checked before the lose screen; with neither active, the player is
		// still in game.
		string screen = game.m_winScreen.activeSelf ? "win " + game.m_textWinJewel.text
			: game.m_looseScreen.activeSelf ? "lose " + game.m_textLooseJewel.text + " " + game.m_textLoosePercent.text + " " + game.m_textGameOver.text
			: "in game";
		System.Console.WriteLine(step + ": ball z " + level.m_ball.GetZPosition() + ", progress " + game.m_textPercent.text
			+ ", jewels " + game.m_textJewelsPlaying.text + ", screen " + screen + ", coins " + Global.GetCoins());
	}

	public static void Main()
	{
		SplashScript splash = Scenes.Splash("LVLSelector");
		Global.s_audioMixer.GetFloat("MusicVolume", out float music);
		System.Console.WriteLine("Splash loaded " + SceneManager.loadedScene + ", coins " + Global.GetCoins() + ", music volume " + music);

		Level level = Scenes.Level();
		System.Console.WriteLine("Level 1, music " + Global.s_musicSource.clip.name + " playing " + Global.s_musicSource.isPlaying
			+ ", ball skin " + level.m_ballMaterial.mainTexture.name);
		Scenes.Press();
		Scenes.Run(4.5f);
		Show(level, "Rolling");
		Scenes.Run(2f);
		Show(level, "Hit");
		// Restarts after the hit. The next press moves the ball by 2 to x 2, the jewel's lane,
		// clear of the obstacle at x 0.
		level.m_game.StartPlay();
		Show(level, "Restart");
		Scenes.Press(2f);
		Scenes.Run(3f);
		Show(level, "Past the jewel and the obstacle");
		Scenes.Run(9f);
		Show(level, "Finish");
	}
}

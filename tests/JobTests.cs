/*
 * xUnit checks of the game's jobs. Each test builds its objects with the Scenes helpers, steps the
 * engine frame by frame, and asserts on screens, positions, Global and PlayerPrefs. Global,
 * PlayerPrefs and the engine's scene are static, so the constructor clears saved data and reruns
 * the splash before every test, and tests run one at a time.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ChartboostSDK;
using Xunit;

// The game keeps static state (Global, the engine's scene): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the game does: saved data cleared, then the splash scene's start class.
public class JobTests {
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		// Reset because a test that ends on the lose, win or pause screen leaves timeScale at 0,
		// which would give every later frame a deltaTime of 0.
		Time.timeScale = 1f;
		Scenes.Splash("LVLSelector");
	}

	// A locked button's lock and price text, hidden as the scene holds them.
	static (GameObject, Text) Lock()
	{
		Text prize = Scenes.Add<Text>("Prize");
		prize.gameObject.SetActive(false);
		return (Scenes.Hidden("Lock"), prize);
	}

	[Fact]
	public void Job01_SplashHandsOverTheAudioAndLoadsSavedData()
	{
		Global.AddCoins(7);
		Global.SaveMusicState(false);
		// Coins and the music setting are saved, then the in-memory copies are changed. The
		// splash's LoadPlayerData must then restore 7 coins and music 0 from PlayerPrefs.
		Global.s_coinsCollected = 0;
		Global.s_bMusic = 1;
		SplashScript splash = Scenes.Splash("LVLSelector");
		Assert.Same(splash.m_musicSource, Global.s_musicSource);
		Assert.True(Global.s_musicSource.gameObject.activeInHierarchy);
		Assert.Equal(7, Global.GetCoins());
		Assert.Equal(0, Global.s_bMusic);
		splash.m_audioMixer.GetFloat("MusicVolume", out float music);
		// -80 is the mixer volume for music switched off, the same value Job13 reads after Switch.
		Assert.Equal(-80f, music);
		Assert.Equal("LVLSelector", SceneManager.loadedScene);
	}

	[Fact]
	public void Job02_FirstPressStartsTheRunAndTheBallSteersWhileHeld()
	{
		Level level = Scenes.Level();
		Scenes.Run(1f);
		// With no press, the ball stays at z 0 through 20 frames.
		Assert.Equal(0f, level.m_ball.GetZPosition());
		Scenes.Press();
		Scenes.Run(4.5f);
		// 45% of the 100 units to the FinalLane is 4.5 s at PlayerLogic's speed of 10.
		Assert.Equal("45%", level.m_game.m_textPercent.text);
		// The camera moves in FixedUpdate, one frame behind the ball.
		Assert.Equal(39.5f, level.m_camera.transform.position.z);
		Assert.True(Global.s_musicSource.isPlaying);
		Assert.Equal("Level1", Global.s_musicSource.clip.name);
		// The press frame adds Mouse X 1.5 × m_steering 1 to x. The half second after, with the
		// button up, leaves x alone.
		Scenes.Press(1.5f);
		Scenes.Run(0.5f);
		Assert.Equal(1.5f, level.m_ball.transform.position.x);
	}

	[Fact]
	public void Job03_HittingAnObstacleShowsTheLoseScreenSavesAndShowsTheAd()
	{
		Level level = Scenes.Level();
		MainGameBehavior game = level.m_game;
		Scenes.Press();
		// The first press caches the GameOver interstitial; the lose screen shows it, which uses
		// it up.
		Assert.True(Chartboost.hasInterstitial(CBLocation.GameOver));
		Scenes.Run(6.5f);
		// Time stops on the lose screen: with timeScale 0, each later Engine.Frame gives a
		// deltaTime of 0.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(game.m_looseScreen.activeSelf);
		Assert.False(game.m_ingameScreen.activeSelf);
		Assert.Equal("0/1", game.m_textLooseJewel.text);
		Assert.Equal("59%", game.m_textLoosePercent.text);
		// The bar's size is the percent as a fraction, 59 / 100, compared to 4 decimals.
		Assert.Equal(0.59f, game.m_scrollbarLoose.size, 4);
		Assert.Equal("1 try", game.m_textGameOver.text);
		Assert.Equal(59, PlayerPrefs.GetInt("Percent0", 0));
		Assert.False(Chartboost.hasInterstitial(CBLocation.GameOver));
		// A second hit after the restart moves the count from 1 try to 2 tries.
		game.StartPlay();
		Scenes.Run(6.5f);
		Assert.Equal("2 tries", game.m_textGameOver.text);
	}

	[Fact]
	public void Job04_RestartResetsTheBallTheCountAndEveryReseteable()
	{
		Level level = Scenes.Level();
		Scenes.Press();
		Scenes.Press(2f);
		// Press(2f) moves the ball to x 2, the lane of the FloorJump at z 70. Obstacle2 at x 2, z
		// 78 stops the run after the jump has switched its material on.
		Scenes.Add<HitPlayer>("Obstacle2", 2, 78).gameObject.AddComponent<Collider>();
		Scenes.Run(8f);
		Assert.True(level.m_jump.m_MaterialOn.activeSelf);
		Assert.True(level.m_game.m_looseScreen.activeSelf);
		// Checked with no frame in between: the ball, time scale, jewel count and every Reseteable
		// are put back inside the StartPlay call.
		level.m_game.StartPlay();
		Assert.Equal(0f, level.m_ball.GetZPosition());
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, level.m_ball.transform.position.x);
		Assert.Equal("0", level.m_game.m_textJewelsPlaying.text);
		Assert.True(level.m_jewel.activeSelf);
		Assert.False(level.m_game.m_looseScreen.activeSelf);
		Assert.True(level.m_game.m_ingameScreen.activeSelf);
		Assert.False(level.m_jump.m_MaterialOn.activeSelf);
		Assert.True(level.m_jump.m_MaterialOff.activeSelf);
	}

	[Fact]
	public void Job05_JewelsRegisterAndArePickedUp()
	{
		Level level = Scenes.Level();
		// A second jewel on the other side, at x -2. Each Jewel's Start registers it, so the total
		// becomes 2.
		GameObject other = Scenes.Add<Jewel>("Jewel2", -2, 30, Global.TagJewel).gameObject;
		other.AddComponent<Collider>().isTrigger = true;
		Scenes.Press();
		Scenes.Press(2f);
		// At x 2 the ball takes the first jewel at z 30 and passes 4 units from the other, outside
		// the 1-unit overlap.
		Scenes.Run(3.5f);
		Assert.Equal("1", level.m_game.m_textJewelsPlaying.text);
		Assert.False(level.m_jewel.activeSelf);
		Assert.True(other.activeSelf);
		// Back at x 0, the ball meets the obstacle at z 60. The lose screen counts 1 of 2 jewels,
		// and the taken jewel is kept as a coin and saved as Jewel0.
		Scenes.Press(-2f);
		Scenes.Run(3f);
		Assert.Equal("1/2", level.m_game.m_textLooseJewel.text);
		Assert.Equal(1, Global.GetCoins());
		Assert.Equal(1, PlayerPrefs.GetInt("Jewel0", 0));
	}

	[Fact]
	public void Job06_ReachingTheFinishWinsAfterTheCameraStops()
	{
		Level level = Scenes.Level();
		Scenes.Press();
		Scenes.Press(2f);
		// On x 2 the ball misses the obstacle at x 0, jumps at z 70 and passes the FinalLane at z
		// 100 within these 10 s.
		Scenes.Run(10f);
		float cameraZ = level.m_camera.transform.position.z;
		Scenes.Run(1f);
		// After PreWin the camera no longer follows. The win screen comes only within the next 0.1
		// s.
		Assert.Equal(cameraZ, level.m_camera.transform.position.z);
		Assert.True(level.m_ball.GetZPosition() > cameraZ + 10f);
		Assert.False(level.m_game.m_winScreen.activeSelf);
		Scenes.Run(0.1f);
		Assert.True(level.m_game.m_winScreen.activeSelf);
		Assert.Equal("1/1", level.m_game.m_textWinJewel.text);
		Assert.Equal(100, PlayerPrefs.GetInt("Percent0", 0));
		Assert.Equal(1, Global.GetJewel(0));
		Assert.Equal(1, Global.GetCoins());
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Job07_PauseStopsTimeAndUnpauseResumesAtTheLevelsSpeed()
	{
		Level level = Scenes.Level();
		Scenes.Press();
		level.m_game.m_newSpeed = 1.5f;
		level.m_game.Pause();
		// Paused, timeScale 0 gives each frame a deltaTime of 0, so 20 frames leave the ball at z
		// 0.
		Scenes.Run(1f);
		Assert.Equal(0f, level.m_ball.GetZPosition());
		Assert.True(level.m_game.m_pauseScreen.activeSelf);
		Assert.False(level.m_game.m_ingameScreen.activeSelf);
		level.m_game.Unpause();
		Assert.False(level.m_game.m_pauseScreen.activeSelf);
		Assert.True(level.m_game.m_ingameScreen.activeSelf);
		Assert.Equal(1.5f, Time.timeScale);
	}

	[Fact]
	public void Job08_HazardsStartNearTheBallAndGoBackOnRestart()
	{
		Level level = Scenes.Level();
		AnimatedEnemy runner = Scenes.Add<AnimatedEnemy>("Runner", -5, 20);
		Animator animator = runner.gameObject.AddComponent<Animator>();
		runner.m_mustRun = true;
		runner.m_audioSource = new AudioSource[] { runner.gameObject.AddComponent<AudioSource>() };
		FlyEnemy fly = Scenes.Add<FlyEnemy>("Fly", -5, 30);
		fly.m_audioSourceHit = fly.gameObject.AddComponent<AudioSource>();
		fly.m_shadow = new GameObject("Shadow").transform;
		fly.m_shadow.SetParent(fly.transform);
		FloorWall wall = Scenes.Add<FloorWall>("Wall", -5, 40);
		RuedaSierra saw = Scenes.Add<RuedaSierra>("Saw", -5, 50);
		saw.m_child = new GameObject("Blade").transform;
		// The saw moves at most 1 to each side, so its x stays within -5 ± 1; the assert allows
		// 0.02 more.
		saw.m_xMaxMove = 1f;
		CannonScript cannon = Scenes.Add<CannonScript>("Cannon", -5, 80);
		cannon.m_ball = new GameObject("CannonBall").transform;
		cannon.m_ball.SetParent(cannon.transform);
		// The cannonball sits on the cannon's position; localPosition is measured from the cannon.
		cannon.m_ball.localPosition = Vector3.zero;
		Scenes.Press();
		Scenes.Run(6.5f);
		// The first press's StartPlay reset it already.
		Assert.Equal(new[] { "Reset", "Run" }, animator.triggers);
		runner.PlaySound(0);
		Assert.True(runner.m_audioSource[0].isPlaying);
		Assert.Equal(0f, fly.transform.position.y);
		Assert.True(fly.m_audioSourceHit.isPlaying);
		Assert.Equal(1f, wall.transform.position.y);
		Assert.InRange(saw.transform.position.x, -5.02f, -3.98f);
		Assert.NotEqual(0f, saw.m_child.eulerAngles.z);

		level.m_game.StartPlay();
		// StartPlay adds a third trigger, another Reset.
		Assert.Equal("Reset", animator.triggers[2]);
		Assert.Equal(3f, fly.transform.position.y);
		Assert.Equal(0f, wall.transform.position.y);
		Assert.Equal(-5f, saw.transform.position.x);
		cannon.Fire();
		Scenes.Run(2f);
		// Fired, the ball moves along its local z. Reset puts it back at local zero, which is
		// world z 80, the cannon's z.
		Assert.Equal(-10.5f, cannon.m_ball.localPosition.z);
		cannon.Reset();
		Assert.Equal(80f, cannon.m_ball.position.z);
	}

	[Fact]
	public void Job09_FloorsMoveFallAndJumpThenReset()
	{
		Level level = Scenes.Level();
		FloorArrow arrow = Scenes.Add<FloorArrow>("Arrow", 2, 20);
		arrow.m_direction = FloorArrow.direction.right;
		arrow.m_distance = 3;
		FloorArrowChild trigger = Scenes.Add<FloorArrowChild>("ArrowTrigger", 2, 18);
		// Parented, so the trigger moves with the arrow: its position is the arrow's plus its
		// local offset.
		trigger.transform.SetParent(arrow.transform);
		trigger.gameObject.AddComponent<Collider>().isTrigger = true;
		trigger.m_waitTime = 0.2f;
		FloorArrow chained = Scenes.Add<FloorArrow>("Arrow2", -3, 25);
		chained.m_direction = FloorArrow.direction.left;
		FloorPassiveArrow passive = Scenes.Add<FloorPassiveArrow>("Passive", -3, 25);
		passive.transform.SetParent(chained.transform);
		passive.m_activeRenderer = Scenes.Add<Renderer>("On");
		passive.m_deactiveRenderer = Scenes.Add<Renderer>("Off");
		passive.m_passiveArrows = new FloorPassiveArrow[0];
		trigger.m_passiveArrows = new[] { passive };
		FloorFall fall = Scenes.Add<FloorFall>("Fall", 2, 40);
		FloorFallChild fallTrigger = Scenes.Add<FloorFallChild>("FallTrigger", 2, 40);
		fallTrigger.transform.SetParent(fall.transform);
		fallTrigger.gameObject.AddComponent<Collider>().isTrigger = true;
		fallTrigger.m_activeRenderer = Scenes.Add<Renderer>("FallOn");
		fallTrigger.m_deactiveRenderer = Scenes.Add<Renderer>("FallOff");
		fall.m_floorChilds = new[] { fallTrigger };
		foreach (Component floor in new Component[] { arrow, chained, fall })
		{
			// Kinematic, so the engine's gravity does not pull these floors from the start.
			floor.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		}
		Scenes.Press();
		Scenes.Press(2f);
		Scenes.Run(5f);
		// Moved right by m_distance 3, from x 2 to x 5; the chained arrow goes from -3 to -4.
		Assert.Equal(5f, arrow.transform.position.x);
		Assert.Equal(-4f, chained.transform.position.x);
		Assert.True(passive.m_activeRenderer.enabled);
		Assert.True(fall.transform.position.y < -1f);
		Assert.True(fallTrigger.m_activeRenderer.enabled);
		Assert.False(fallTrigger.m_deactiveRenderer.enabled);

		// The FloorJump at z 70 is met at z 69.5: the ball lands 10 further on.
		Scenes.Run(2.4f);
		// Jump time is 10 / speed 10 = 1 s. After 2.4 s the ball is halfway, at z 69.5 + 5, with y
		// = 4 × 2 × 0.5 × 0.5 = 2, the top of the arc.
		Assert.Equal(74.5f, level.m_ball.GetZPosition(), 3);
		Assert.Equal(2f, level.m_ball.transform.position.y, 3);
		Scenes.Run(0.5f);
		// Half a second more completes the jump: fDone 1 gives z 79.5 and y 0.
		Assert.Equal(79.5f, level.m_ball.GetZPosition(), 3);
		Assert.Equal(0f, level.m_ball.transform.position.y, 3);
		Assert.True(level.m_jump.m_MaterialOn.activeSelf);

		level.m_game.StartPlay();
		Assert.Equal(2f, arrow.transform.position.x);
		Assert.False(passive.m_activeRenderer.enabled);
		Assert.Equal(0f, fall.transform.position.y);
		Assert.True(fallTrigger.m_deactiveRenderer.enabled);
	}

	[Fact]
	public void Job10_LevelButtonsOpenBuyOrRefuseAndTheSelectorShowsLevelData()
	{
		Global.AddCoins(2);
		Global.SaveLevelInfo(1, 5, 40);
		// Level 1 has no price and opens at once; level 5 costs 3.
		SetLevelButton first = Scenes.Add<SetLevelButton>("Level1"), fifth = Scenes.Add<SetLevelButton>("Level5");
		(first.m_lock, first.m_textPrize) = Lock();
		(fifth.m_lock, fifth.m_textPrize) = Lock();
		first.m_levelId = 1;
		fifth.m_levelId = 5;
		fifth.m_prize = 3;
		ReadLevelData jewels = Scenes.Add<Text>("Jewels").gameObject.AddComponent<ReadLevelData>();
		ReadLevelData percent = Scenes.Add<Text>("Percent").gameObject.AddComponent<ReadLevelData>();
		// Both read level 2, which shows the data saved above under index 1: 5 jewels and 40%.
		jewels.m_level = percent.m_level = 2;
		percent.m_data = ReadLevelData.Data.PERCENT;
		LevelSelectorButton next = Scenes.Add<LevelSelectorButton>("Next");
		next.m_animator = next.gameObject.AddComponent<Animator>();
		Engine.Frame(Scenes.s_frame);
		Assert.Equal("5/20", jewels.GetComponent<Text>().text);
		Assert.Equal("40%", percent.GetComponent<Text>().text);
		next.Movement();
		Assert.Equal(new[] { "Next" }, next.m_animator.triggers);
		Assert.True(fifth.m_lock.activeSelf);
		Assert.Equal("3", fifth.m_textPrize.text);

		// With 2 coins, the price of 3 is refused and nothing is spent. With 3 coins the level is
		// bought and stored as UnlockedLevel4, and a further click loads LVL05.
		fifth.ChangeLevelOnClick();
		Assert.True(fifth.m_lock.activeSelf);
		Assert.Equal(2, Global.GetCoins());
		Global.AddCoins(1);
		fifth.ChangeLevelOnClick();
		Assert.False(fifth.m_lock.activeSelf);
		Assert.Equal(0, Global.GetCoins());
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevel4", 0));
		fifth.ChangeLevelOnClick();
		Assert.Equal("LVL05", SceneManager.loadedScene);
		first.ChangeLevelOnClick();
		Assert.Equal("LVL01", SceneManager.loadedScene);
	}

	[Fact]
	public void Job11_ABoughtSkinIsPickedAndShowsOnTheBall()
	{
		SetSkinButton skin = Scenes.Add<SetSkinButton>("Skin2");
		(skin.m_lock, skin.m_textPrize) = Lock();
		skin.m_skinId = 2;
		skin.m_prize = 3;
		Engine.Frame(Scenes.s_frame);
		// With no coins the click is refused. Once bought, skin id 2 is index 1 in IsSkinUnlocked,
		// and a further click picks it.
		skin.ChangeSkinOnClick();
		Assert.True(skin.m_lock.activeSelf);
		Global.AddCoins(3);
		skin.ChangeSkinOnClick();
		Assert.False(skin.m_lock.activeSelf);
		Assert.True(Global.IsSkinUnlocked(1));
		Assert.Equal(0, Global.GetCoins());
		// Cleared so the assert shows the third click itself loads the selector.
		SceneManager.loadedScene = null;
		skin.ChangeSkinOnClick();
		Assert.Equal("LVLSelector", SceneManager.loadedScene);
		Assert.Equal(2, PlayerPrefs.GetInt("IdTexture", 0));

		// The new level's ChangeStyle reads the saved IdTexture 2, so the ball gets Skin2.
		Level level = Scenes.Level();
		Assert.Equal("Skin2", level.m_ballMaterial.mainTexture.name);
	}

	[Fact]
	public void Job12_CoinTextFollowsTheCoins()
	{
		Global.AddCoins(4);
		Text text = Scenes.Add<Text>("Coins");
		text.gameObject.AddComponent<CoinText>();
		Engine.Frame(Scenes.s_frame);
		Assert.Equal("4", text.text);
		// The text changes inside the AddCoins call itself, with no frame between.
		Global.AddCoins(-3);
		Assert.Equal("1", text.text);
	}

	[Fact]
	public void Job13_SoundButtonsSwitchTheMixerAndTheSavedSetting()
	{
		MusicFXButton fx = Scenes.Add<MusicFXButton>("FX"), music = Scenes.Add<MusicFXButton>("Music");
		music.m_sound = MusicFXButton.Sound.MUSIC;
		foreach (MusicFXButton button in new[] { fx, music })
		{
			button.m_transformOn = new GameObject("On");
			button.m_transformOff = new GameObject("Off");
		}
		FxOnClick click = Scenes.Add<AudioSource>("Click").gameObject.AddComponent<FxOnClick>();
		Engine.Frame(Scenes.s_frame);
		Assert.False(fx.m_transformOff.activeSelf);
		// One switch turns a sound off: its mixer volume goes to -80 and its PlayerPrefs key to 0.
		// A second switch sets the volume back to 0.
		fx.Switch();
		music.Switch();
		Assert.True(fx.m_transformOff.activeSelf);
		Assert.False(fx.m_transformOn.activeSelf);
		Global.s_audioMixer.GetFloat("FXVolume", out float fxVolume);
		Global.s_audioMixer.GetFloat("MusicVolume", out float musicVolume);
		Assert.Equal(-80f, fxVolume);
		Assert.Equal(-80f, musicVolume);
		Assert.Equal(0, PlayerPrefs.GetInt("FX", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
		fx.Switch();
		Global.s_audioMixer.GetFloat("FXVolume", out fxVolume);
		Assert.Equal(0f, fxVolume);
		click.PlayOnclick();
		Assert.True(click.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void Job14_ResetClearsProgressAndGoesToTheSplash()
	{
		Global.AddCoins(9);
		Global.SaveLevelInfo(0, 3, 50);
		Global.SetUnlockedLevel(5, true);
		Global.SetUnlockedSkin(0, true);
		Global.SetTexturePlayer(1);
		Global.SaveMusicState(false);
		Scenes.Add<ResetButton>("Reset").ResetAction();
		// The reset loads Splash1; a fresh splash then reloads the cleared data.
		Assert.Equal("Splash1", SceneManager.loadedScene);
		Scenes.Splash("LVLSelector");
		Assert.Equal(0, Global.GetCoins());
		Assert.Equal(0, Global.GetJewel(0));
		Assert.Equal(0, Global.GetPercent(0));
		Assert.False(Global.IsLevelUnlocked(5));
		// Level 3 is open with no saved unlock, while level 5 is locked again.
		Assert.True(Global.IsLevelUnlocked(3));
		Assert.False(Global.IsSkinUnlocked(0));
		Assert.Equal(0, Global.GetTexturePlayer());
		Assert.Equal(1, Global.s_bMusic);
	}

	// Stands in for a paid store; lives among the tests alone.
	class PaidStore : IStoreController {
		public IStoreListener m_listener;

		public void InitiatePurchase(string productId)
		{
			m_listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = new Product { id = productId } });
		}

		public void RestoreTransactions() { }
	}

	[Fact]
	public void Job15_PremiumStaysLockedUnpaidAndOpensAllOncePaid()
	{
		UnlockAllButton unlock = Scenes.Add<UnlockAllButton>("UnlockAll");
		Engine.Frame(Scenes.s_frame);
		// The store answers unpaid: the purchase fails, so nothing unlocks and the button stays.
		unlock.BuyAtClick();
		Engine.Frame(Scenes.s_frame);
		Assert.False(Global.IsPremium());
		Assert.False(Global.IsLevelUnlocked(7));
		Assert.False(Global.IsSkinUnlocked(0));
		Assert.True(unlock.gameObject.activeSelf);
		Scenes.Add<RestorePurchasesButton>("Restore").RestoreAtClick();
		Assert.Equal("Splash2", SceneManager.loadedScene);
		Assert.False(Global.IsPremium());

		unlock = Scenes.Add<UnlockAllButton>("UnlockAll");
		Engine.Frame(Scenes.s_frame);
		// The store is one static instance. OnInitialized hands it a controller that calls
		// ProcessPurchase at once, so premium is granted inside BuyAtClick.
		SkyBallStore store = SkyBallStore.GetInstance();
		store.OnInitialized(new PaidStore { m_listener = store });
		unlock.BuyAtClick();
		Assert.True(Global.IsPremium());
		Assert.True(Global.IsLevelUnlocked(7));
		Assert.True(Global.IsSkinUnlocked(5));
		// The button hides on the next frame, not within the purchase.
		Engine.Frame(Scenes.s_frame);
		Assert.False(unlock.gameObject.activeSelf);
		// Premium is saved: the next start opens everything again.
		Scenes.Splash("LVLSelector");
		Assert.True(Global.IsLevelUnlocked(7));
		Assert.True(Global.IsSkinUnlocked(5));
	}

	[Fact]
	public void Job16_ImageSpinsAndButtonFiresItsTrigger()
	{
		EternalRotateImage image = Scenes.Add<EternalRotateImage>("Spinner");
		image.m_rotateSpeed = 2f;
		TriggerAnimationButton button = Scenes.Add<TriggerAnimationButton>("Button");
		button.m_animator = button.gameObject.AddComponent<Animator>();
		button.m_triggerName = "Open";
		Scenes.Run(0.15f);
		// 0.15 s is 3 frames, and -6 is 3 × -2.
		Assert.Equal(-6f, image.transform.eulerAngles.z);
		button.ActivateButton();
		Assert.Equal(new[] { "Open" }, button.m_animator.triggers);
	}

	[Fact]
	public void Job17_LivesCountDownFromTheMaximum()
	{
		Global.SetMaxLifes();
		Assert.Equal(Global.s_playerInitialLifes, Global.GetPlayerLifes());
		// ReducePlayerLifes returns the count left and keeps it.
		Assert.Equal(Global.s_playerInitialLifes - 3, Global.ReducePlayerLifes(3));
		Assert.Equal(Global.s_playerInitialLifes - 3, Global.GetPlayerLifes());
	}

	[Fact]
	public void LevelInfoKeepsTheBestJewelsAndPercentage()
	{
		Global.SaveLevelInfo(0, 3, 50);
		// A lower jewel count does not replace 3, while the higher 80% replaces 50.
		Global.SaveLevelInfo(0, 1, 80);
		Assert.Equal(3, PlayerPrefs.GetInt("Jewel0", 0));
		Assert.Equal(80, PlayerPrefs.GetInt("Percent0", 0));
	}
}

/*
 * Drives the menu and mission scenes through the stub engine: each test loads a scene, runs
 * frames, sends the messages buttons would send, then checks which objects are active, their texts
 * and the PlayerPref fields. The engine and the game keep state in statics, so the constructor
 * resets it before each test. xUnit builds a fresh instance for each test and runs the tests of
 * one class one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Each test builds its scenes as the example does and runs them frame by frame.
public class JobTests
{
	/// <summary>
	/// Tests change the scene list, timeScale and the bomb settings, and the activity log keeps
	/// growing, so each one is put back here.
	/// </summary>
	public JobTests()
	{
		SceneManager.scenes = Scenes.Build;
		Time.timeScale = 1f;
		PlayerPref.DefuseBombTime = 1;
		PlayerPref.ExtraTask_achivement = 0;
		PlayerPref.is_apply_chang = false;
		AndroidJavaObject.Calls.Clear();
	}

	static GameObject Load(int scene)
	{
		SceneManager.LoadScene(scene);
		// 0.1 s is five frames, which is enough for each shown script's Start and first updates.
		Application.RunFrames(0.1f);
		return GameObject.Find(scene == 0 ? "MM_Manager" : "Bomb");
	}

	/// <summary>
	/// GetKeyUp reports Escape only in the one frame run after the release.
	/// </summary>
	static void Escape()
	{
		Input.ReleaseKey(KeyCode.Escape);
		Application.RunFrames(Application.FrameTime);
	}

	static void Shown(bool shown, params string[] names)
	{
		foreach (string name in names)
		{
			// Find sees only active objects, so a hidden or missing object counts as not shown.
			Assert.True(shown == GameObject.Find(name), name);
		}
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	[Fact]
	public void MenuButtonsMovePanelsAndEscapeGoesBack()
	{
		GameObject manager = Load(0), fire = GameObject.Find("Fire");
		// Each row gives the button, the panel it opens, whether the activity gets a Move call,
		// and whether going back turns Fire on again; Fire is hidden first so that last check
		// means something.
		foreach ((string button, string panel, bool move, bool fireBack) in new[] {
			("MenuToLevelSelection", "LevelSelection", true, false), ("MenuToShop", "Shop", true, false), ("MenuToScore", "Score", true, true),
			("MenuToSetting", "Setting", true, true), ("MenuToStore", "Store", false, true), ("MenuToQuest", "Quest", false, true) })
		{
			AndroidJavaObject.Calls.Clear();
			manager.SendMessage(button);
			Shown(true, panel);
			Shown(false, "MainMenu");
			Assert.Equal(move, AndroidJavaObject.Calls.Contains("Move"));
			fire.SetActive(false);
			Escape();
			Shown(false, panel);
			Shown(true, "MainMenu");
			Assert.Equal(fireBack, fire.activeSelf);
		}
		// After going from the shop into the store, one Escape goes straight to the main menu, and
		// a second Escape there opens the exit window.
		manager.SendMessage("MenuToShop");
		manager.SendMessage("ShopToStore");
		Shown(false, "Shop");
		fire.SetActive(false);
		Escape();
		Shown(false, "Store", "Exit_window");
		Shown(true, "MainMenu", "Fire");
		Escape();
		Shown(true, "Exit_window");
	}

	[Fact]
	public void PopupsShowAndLeavingTheShopTakesItsOwnDown()
	{
		GameObject manager = Load(0);
		manager.SendMessage("QuestMedalA");
		manager.SendMessage("MenuToShop");
		manager.SendMessage("ShopCashA");
		manager.SendMessage("ShopMedalA");
		Shown(true, "QuestMedal", "ShopCash", "ShopMedal");
		Escape();
		Shown(false, "ShopCash", "ShopMedal");
		Shown(true, "QuestMedal");
	}

	[Fact]
	public void LoadLevelFillsTheMissionAndItsSliderFollowsTheLoad()
	{
		GameObject manager = Load(0);
		SceneManager.scenes = new Action[] { null, null, () => new GameObject("Mission 2") };
		Assert.Throws<IndexOutOfRangeException>(() => manager.GetComponent<Loading>().LoadLevel(0));
		manager.SendMessage("LoadLevel", "2");
		Assert.Equal((2, 2, "Defuse the bomb", "Market", 15, true), (PlayerPref.LevelNo, PlayerPref.MissionNo, PlayerPref.MissionTask, PlayerPref.MissionName, PlayerPref.TotalEnemy, PlayerPref.IsComeFromMenu));
		// Progress steps 0.25 a frame after coroutines run, so after two frames the mission 2
		// slider reads 0.25, one step behind, while slider 1 stays 0; the fourth frame loads scene
		// 2.
		Application.RunFrames(2 * Application.FrameTime);
		Assert.Equal(0.25f, GameObject.Find("LoadingSlider2").GetComponent<Slider>().value);
		Assert.Equal(0f, GameObject.Find("LoadingSlider1").GetComponent<Slider>().value);
		Application.RunFrames(3 * Application.FrameTime);
		Shown(false, "MM_Manager");
		Shown(true, "Mission 2");
	}

	[Fact]
	public void MissionStartLogsWhereItCameFromAndClearsTheFlag()
	{
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		PlayerPref.MissionNo = 3;
		PlayerPref.IsComeFromMenu = true;
		Load(3);
		// Debug.Log writes to Console, so the redirected writer captures the line.
		Assert.Contains("mission no = 3  come from menu True", log.ToString());
		Assert.False(PlayerPref.IsComeFromMenu);
	}

	[Fact]
	public void BombCountsDownAndIsDefusedByAimingAtItUpClose()
	{
		PlayerPref.DefuseBombTime = 2;
		PlayerPref.is_apply_chang = true;
		GameObject bomb = Load(1);
		Application.RunFrames(1.5f);
		// Two minutes are 120 s; the 0.1 s of Load plus 1.5 s leaves 118.4 s, shown as 01:58.
		Assert.Equal("01:58", Text("Timer"));
		Transform camera = GameObject.Find("Weapon Camera").transform;
		// From z = -10 the bomb is 7 units away and the bar stays null; from z = 0 it is 3 units
		// away and the bar fills.
		camera.position = new Vector3(0f, 1f, -10f);
		camera.LookAt(bomb.transform);
		Application.RunFrames(1f);
		Assert.Null(Text("Bar"));
		camera.position = new Vector3(0f, 1f, 0f);
		camera.LookAt(bomb.transform);
		Application.RunFrames(1f);
		Assert.Equal("----", Text("Bar"));
		camera.eulerAngles = new Vector3();
		Application.RunFrames(1f);
		camera.LookAt(bomb.transform);
		Application.RunFrames(1f);
		Assert.Equal("--", Text("Bar"));
		Application.RunFrames(1.5f);
		Assert.Equal(("STOP", "", 1), (Text("Timer"), Text("Bar"), PlayerPref.ExtraTask_achivement));
		Assert.Equal("分散的炸弹  1/1", GameObject.Find("ExtraTaskComplete").GetComponent<Text>().text);
		Shown(true, "MissionComplete", "Spark");
		Shown(false, "MiniMapIcon", "Defused");
		Application.RunFrames(2f);
		Shown(true, "Defused");
		Shown(false, "Spark");
	}

	[Fact]
	public void SlowMotionSlowsTheGamesTimers()
	{
		Load(1);
		GameObject.Find("TimeManager").SendMessage("DoSlowmotion");
		Assert.Equal((0.05f, 0.001f), (Time.timeScale, Time.fixedDeltaTime));
		// Thirty real seconds at 0.05 are 1.5 game seconds; with the 0.1 s of Load, 60 − 1.6 =
		// 58.4 s are left, shown as 00:58.
		Application.RunFrames(30f);
		Assert.Equal("00:58", Text("Timer"));
	}

	[Fact]
	public void GunTurnsItsSpeedInDegreesASecond()
	{
		Load(0);
		Transform gun = GameObject.Find("Gun").transform;
		float y = gun.eulerAngles.y;
		Application.RunFrames(2f);
		// Two seconds give 20 degrees, so the gun turns 10 degrees a second.
		Assert.Equal(y + 20f, gun.eulerAngles.y, 3);
	}

	[Fact]
	public void QudaoCallsTheActivityAndRewardsHideItsButtons()
	{
		Load(0);
		GameObject qudao = GameObject.Find("Qudao");
		foreach (string button in new[] { "Kefu", "Yinsi", "Game", "Quit" })
		{
			qudao.SendMessage(button);
		}
		// The first call, Qudao, is recorded during Load, before any button is pressed, and the
		// Game button is logged as Gengduo.
		Assert.Equal(new[] { "Qudao", "Kefu", "Yinsi", "Gengduo", "Quit" }, AndroidJavaObject.Calls);
		qudao.SendMessage("QudaoReward", "3");
		Shown(true, "lxkf", "gdjc", "ysxy");
		qudao.SendMessage("QudaoReward", "1");
		Shown(false, "gdjc");
		Shown(true, "lxkf", "ysxy");
		qudao.SendMessage("QudaoReward", "2");
		Shown(false, "lxkf", "ysxy");
	}
}

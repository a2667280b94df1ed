using System;
using UnityEngine;
using Xunit;

public class FlightTests : EngineTest
{
	[Fact]
	public void TimerCountsDownToZeroAndCallsOutEachWarningOnce()
	{
		Flight f = new Flight("Scene1d", 70.25f);
		Host.Run(4.5f);
		Assert.Equal(new[] { "01", "05", "75" }, new[] { f.Timer.mins.text, f.Timer.secs.text, f.Timer.MilliSecs.text });
		Host.Run(66f);
		Assert.Equal(0f, f.Timer.RemainingTime);
		Assert.Equal(new[] { "00", "00", "00" }, new[] { f.Timer.mins.text, f.Timer.secs.text, f.Timer.MilliSecs.text });
		Assert.Equal(new[] { f.Voice.OneMinute, f.Voice.ThirtySeconds, f.Voice.TenSeconds }, f.Voice.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void SuccessUnlocksNextLevelSavesStarsStopsTimeThenOpensAdSceneForNextLevel()
	{
		Flight f = new Flight("Scene2d", 100f);
		Host.Run(10f);
		UnityEngine.Object.Destroy(f.Enemy);
		Host.Run(0.2f);
		Assert.True(f.Gui.MC.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("UnLockedLevel"));
		Assert.Equal(0.9, PlayerPrefs.GetFloat("star2"), 2);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains(f.Voice.Complete, f.Voice.GetComponent<AudioSource>().played);
		Host.Run(3.8f);
		Assert.Equal("Scene2d", Application.loadedLevelName);
		Host.Run(0.3f);
		Assert.Equal("AdScene", Application.loadedLevelName);
		Assert.Equal(6, PlayerPrefs.GetInt("SceneNumber"));
	}

	[Fact]
	public void SuccessWaitsForGoalObjectKeepsHigherUnlockAndScene5dReplaysItself()
	{
		PlayerPrefs.SetInt("UnLockedLevel", 7);
		Flight f = new Flight("Scene5d");
		new GameObject("Goal") { tag = "MissionComplete" };
		UnityEngine.Object.Destroy(f.Enemy);
		Host.Run(3.9f);
		Assert.False(f.Gui.MC.activeSelf);
		Host.Run(0.3f);
		Assert.True(f.Gui.MC.activeSelf);
		Assert.Equal(7, PlayerPrefs.GetInt("UnLockedLevel"));
		Host.Run(4.1f);
		Assert.Equal("AdScene", Application.loadedLevelName);
		Assert.Equal(8, PlayerPrefs.GetInt("SceneNumber"));
	}

	[Fact]
	public void TimeoutShowsFailurePanelAfterThreeSecondsThenOpensAdSceneForSameLevel()
	{
		Flight f = new Flight("Scene3d", 5f);
		Host.Run(8f);
		Assert.False(f.Gui.MF.activeSelf);
		Host.Run(0.3f);
		Assert.True(f.Gui.MF.activeSelf);
		Assert.Equal(6, PlayerPrefs.GetInt("SceneNumber"));
		Host.Run(3.7f);
		Assert.Equal("Scene3d", Application.loadedLevelName);
		Host.Run(0.3f);
		Assert.Equal("AdScene", Application.loadedLevelName);
	}

	[Fact]
	public void LandingMissionSucceedsOnlyOnceLandedAndBrakedUnderTen()
	{
		Flight f = new Flight("Scene4d");
		UnityEngine.Object.Destroy(new GameObject("Base") { tag = "EnemyBase" });
		UnityEngine.Object.Destroy(f.Enemy);
		Host.Run(1f);
		Assert.False(f.Gui.MC.activeSelf);
		brakeLanding b = new GameObject("Controls").AddComponent<brakeLanding>();
		b.LandingMechanism();
		Host.Run(1f);
		Assert.False(f.Gui.MC.activeSelf);
		b.StartBrake();
		Host.Run(9.3f);
		Assert.False(f.Gui.MC.activeSelf);
		Host.Run(1f);
		Assert.True(f.Gui.MC.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("UnLockedLevel"));
	}

	[Fact]
	public void LosingThePlayerAlsoShowsFailurePanel()
	{
		Flight f = new Flight("Scene1d");
		UnityEngine.Object.Destroy(f.Player);
		Host.Run(3f);
		Assert.False(f.Gui.MF.activeSelf);
		Host.Run(0.3f);
		Assert.True(f.Gui.MF.activeSelf);
	}

	[Fact]
	public void EscapePausesAfterDelayAndEscapeAgainResumesAndRecalibratesTilt()
	{
		Flight f = new Flight("Scene1d");
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(f.Gui.PauseMenu.activeInHierarchy && f.Gui.eventSystem.gameObject.activeSelf);
		Assert.False(f.Gui.VReventSystem.gameObject.activeSelf);
		Host.Run(0.3f);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.1f);
		Assert.Equal(0.001f, Time.timeScale);
		Host.Acceleration = new Vector3(0.3f, -0.8f, 0.1f);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(f.Gui.PauseMenu.activeInHierarchy);
		Assert.Equal(Host.Acceleration, AccelerometerCalibrator.restTilt);
	}

	[Fact]
	public void EscapeClosesPanelsTopmostFirstAndPauseIsRefusedUnderPanels()
	{
		Flight f = new Flight("Scene1d");
		GameObject[] panels = { f.Gui.GMissileBundle, f.Gui.MissileBundle, f.Gui.BoostBundle };
		foreach (GameObject p in panels) p.SetActive(true);
		f.Gui.pause();
		Assert.False(f.Gui.PauseMenu.activeSelf);
		for (int i = 0; i < 4; i++)
		{
			Assert.False(f.Gui.PauseMenu.activeSelf);
			Host.Press(KeyCode.Escape);
			Host.Step();
			for (int j = 0; j < 3; j++) Assert.Equal(j > i, panels[j].activeSelf);
		}
		Assert.True(f.Gui.PauseMenu.activeSelf);
		Host.Run(0.4f);
		f.Gui.unpause();
		UnityEngine.Object.Destroy(f.Enemy);
		Host.Run(0.2f);
		f.Gui.pause();
		Assert.True(f.Gui.MC.activeSelf);
		Assert.False(f.Gui.PauseMenu.activeSelf);
	}

	[Fact]
	public void GuidedMissilesFireSpacedFromSavedPlusAllowanceThenOfferBundle()
	{
		PlayerPrefs.SetInt("guidedmissile", 1);
		Flight f = new Flight("Scene1d", 120f, 2);
		f.Missile.tag = "gm";
		Host.Run(1.6f);
		Host.Press(KeyCode.M);
		Host.Step();
		Assert.Equal(3, f.Guided.Ammo);
		f.Gui.FireGMissile();
		f.Gui.FireGMissile();
		Assert.Equal(2, f.Guided.Ammo);
		Assert.Equal(0, PlayerPrefs.GetInt("guidedmissile"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("gm").Length);
		PlayerControlsSwitch.isGamePadStatus = true;
		Host.Run(1.6f);
		Host.Hold("joystick button 3");
		Host.Step();
		Host.Release("joystick button 3");
		Host.Run(1.6f);
		Host.Press(KeyCode.M);
		Host.Step();
		Assert.Equal(0, f.Guided.Ammo);
		Host.Run(1.6f);
		f.Gui.FireGMissile();
		Assert.True(f.Gui.GMissileBundle.activeSelf);
		PlayerPrefs.SetInt("guidedmissile", 4);
		f.Gui.closeGMissileBundle();
		Assert.False(f.Gui.GMissileBundle.activeSelf);
		f.Jet.LandingMechanism();
		Host.Run(1.6f);
		Host.Press(KeyCode.M);
		Host.Step();
		Assert.Equal(4, f.Guided.Ammo);
	}

	[Fact]
	public void HudShowsSpeedAndAltitudeAndHidesMetersWhileViewSwitched()
	{
		Flight f = new Flight("Scene1d");
		Assert.Equal("200KN", f.Gui.speedText.text);
		Assert.Equal(" 500ft", f.Gui.AltitudeText.text);
		f.Jet.sp = 123.6f;
		f.Player.transform.position = new Vector3(0f, 812.7f, 0f);
		CameraSwitch view = f.Gui.GetComponent<CameraSwitch>();
		view.c = true;
		Host.Step();
		Assert.False(f.Gui.Altmeter.activeSelf || f.Gui.Speedmeter.activeSelf);
		view.c = false;
		Host.Step();
		Assert.True(f.Gui.Altmeter.activeSelf && f.Gui.Speedmeter.activeSelf);
		Assert.Equal("123KN", f.Gui.speedText.text);
		Assert.Equal(" 812ft", f.Gui.AltitudeText.text);
	}

	[Fact]
	public void ResultButtonsReplayGoToMenuOrBriefNextMission()
	{
		foreach ((Action<gui1> press, string scene) in new (Action<gui1>, string)[] {
			(g => g.replay(), "Scene3d"), (g => g.Menu(), "selection scene"), (g => g.next(), "mission2") })
		{
			Flight f = new Flight("Scene3d");
			Time.timeScale = 0f;
			press(f.Gui);
			Host.Step();
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.True(f.Gui == null && Time.timeScale == 1f);
		}
		Assert.Equal("Scene4d", PlayerPrefs.GetString("level"));
	}

	[Fact]
	public void RollsSetAndClearThePlayersAnimatorBools()
	{
		Flight f = new Flight("Scene1d");
		Animator a = f.Player.GetComponent<Animator>();
		f.Gui.leftRole();
		f.Gui.RightRole();
		Assert.True(a.GetBool("MultirolingN") && a.GetBool("Multiroling"));
		f.Gui.RoleStop();
		Assert.False(a.GetBool("MultirolingN") || a.GetBool("Multiroling"));
	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void SplashOpensSplashNewAfterFourSecondsThenTheMenuThreeSecondsLater()
	{
		// Scenes are built by name, so Open and every later scene load produce the real objects.
		Host.SceneBuilder = Scenes.Build;
		Host.Open("Splash");
		// Each switch is checked 0.1 s on either side, at 4 s and then 3 s later.
		Host.Run(3.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("SplashNew", Application.loadedLevelName);
		Host.Run(2.9f);
		Assert.Equal("SplashNew", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("menu2", Application.loadedLevelName);
	}

	// The real menu2 scene; its controller sits on the one untagged object holding it.
	static MainMenuController Menu()
	{
		Host.SceneBuilder = Scenes.Build;
		Host.Open("menu2");
		Host.Step();
		// First(c => c) relies on Unity's bool conversion to skip objects without the controller.
		return GameObject.FindGameObjectsWithTag("Untagged").Select(g => g.GetComponent<MainMenuController>()).First(c => c);
	}

	static void Volumes(MainMenuController m, float sound, float music)
	{
		Assert.Equal(sound, PlayerPrefs.GetFloat("sound"), 4);
		Assert.Equal(music, PlayerPrefs.GetFloat("music"), 4);
		Assert.Equal(sound, m.soundBar.fillAmount, 4);
		// The music bar shows three times the volume: 0.3 fills it to 0.9.
		Assert.Equal(music * 3, m.musicBar.fillAmount, 4);
		Assert.Equal(music, Camera.main.GetComponent<AudioSource>().volume, 4);
		Assert.All(m.Soundaudio, s => Assert.Equal(sound, s.volume, 4));
	}

	[Fact]
	public void FirstRunSavesDefaultVolumesAndEachButtonMovesItsBarAndSavesIt()
	{
		MainMenuController m = Menu();
		Volumes(m, 0.6f, 0.3f);
		m.soundDecrease(m.soundBar);
		// Each button moves its bar by 0.071. Sound goes 0.6 to 0.529, and the music bar goes 0.9
		// to 0.971, a volume of 0.971/3.
		Volumes(m, 0.529f, 0.3f);
		m.soundIncrease(m.soundBar);
		m.MusicIncrease(m.musicBar);
		Volumes(m, 0.6f, 0.971f / 3);
		m.MusicDecrease(m.musicBar);
		Volumes(m, 0.6f, 0.3f);
	}

	[Fact]
	public void VolumeBarsStopAtFullAndEmpty()
	{
		MainMenuController m = Menu();
		m.MusicIncrease(m.musicBar);
		m.MusicIncrease(m.musicBar);
		for (int i = 0; i < 10; i++) m.soundDecrease(m.soundBar);
		// The music bar clamps at 1, a volume of 1/3. Ten sound steps from 0.6 clamp at 0.
		Volumes(m, 0f, 1f / 3);
	}

	[Fact]
	public void PanelsOpenAndCloseOverTheMenuPlayOpensStoreAndQuitAppQuits()
	{
		MainMenuController m = Menu();
		foreach (var (open, close, panel) in new (System.Action, System.Action, GameObject)[] {
			(m.settings, m.back, m.Setting), (m.openMore, m.closeMore, m.morePanel),
			(m.ShowHelpScreen, m.CloseHelpScreen, m.HelpScreen) })
		{
			open();
			Assert.True(panel.activeSelf);
			Assert.False(m.Menu.activeSelf);
			close();
			Assert.False(panel.activeSelf);
			Assert.True(m.Menu.activeSelf);
		}
		// Quit is only recorded by the host, so play still runs afterwards.
		m.QuitApp();
		Assert.True(Host.Quitted);
		m.play();
		Host.Step();
		Assert.Equal("store", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeClosesAnOpenPanelFirstElseTogglesTheQuitDialogAndAnyKeyClosesHelp()
	{
		MainMenuController m = Menu();
		void Escape() { Host.Press(KeyCode.Escape); Host.Step(); }
		m.openMore();
		m.settings();
		// With both panels open, Escape closes More first and leaves Settings open.
		Escape();
		Assert.False(m.morePanel.activeSelf);
		Assert.True(m.Setting.activeSelf);
		Escape();
		Assert.False(m.Setting.activeSelf);
		m.ShowHelpScreen();
		// Closing Help with Escape must not also open the quit dialog.
		Escape();
		Assert.False(m.HelpScreen.activeSelf);
		Assert.False(m.quitdialog.activeSelf);
		Escape();
		Assert.True(m.quitdialog.activeSelf);
		Assert.False(m.Menu.activeSelf);
		Escape();
		Assert.False(m.quitdialog.activeSelf);
		Assert.True(m.Menu.activeSelf);
		Escape();
		m.Dissmissquit();
		// Dissmissquit leaves the state so the next Escape reopens the dialog.
		Escape();
		Assert.True(m.quitdialog.activeSelf);
		m.Dissmissquit();
		m.ShowHelpScreen();
		Host.Press(KeyCode.L);
		Host.Step();
		Assert.True(m.HelpScreen.activeSelf);
		// Any key closes Help only after a delay under 0.3 s.
		Host.Run(0.3f);
		Assert.False(m.HelpScreen.activeSelf);
		Assert.True(m.Menu.activeSelf);
	}

	[Fact]
	public void MoreAndRateOpenTheStorePagesAndShareSharesTheAppLink()
	{
		MainMenuController m = Menu();
		int shared = SocialNetworks.Shared.Count;
		m.more();
		m.Rate();
		m.share();
		Assert.Equal(new[] { "https://play.google.com/store/apps/dev?id=1234567890123456789",
			"https://play.google.com/store/apps/details?id=com.example.real.fighter.simulator" }, Host.OpenedURLs);
		// Share opens no URL. It adds one entry, counted from before because the list is shared.
		Assert.Equal(shared + 1, SocialNetworks.Shared.Count);
		Assert.Contains("https://play.google.com/store/apps/details?id=com.example.jetfighter.simulation", SocialNetworks.Shared.Last());
	}
}

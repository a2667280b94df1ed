using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
	/// <summary>
	/// Named children are what AssertOpen and the marker checks look up through FindChild, so these
	/// names must match what Levels uses.
	/// </summary>
	static GameObject Child(Component parent, string name)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// Tagged MainCamera so Camera.main resolves. It is called again after a level load in the
	/// Mission test.
	/// </summary>
	static void Cam() { new GameObject { tag = "MainCamera" }.AddComponent<Camera>(); }

	// The select screen as set up: buttons locked, stars hidden, the marker on level 1.
	static Levels Select()
	{
		Levels l = new GameObject("Levels").AddComponent<Levels>();
		for (int i = 1; i <= 6; i++)
		{
			Button b = new GameObject("Level" + i).AddComponent<Button>();
			b.enabled = false;
			Child(b, "Lock").AddComponent<Image>();
			Child(b, "Text").AddComponent<Text>().enabled = false;
			Child(b, "Image1").SetActive(i == 1);
			Child(b, "Image2").SetActive(i == 1);
			// Fields are found by name through reflection, so renaming a Levels field fails here
			// at run time, not at compile time.
			typeof(Levels).GetField("Level" + i).SetValue(l, b);
			foreach (string f in new[] { "Star" + i, "Star" + i + "bg" })
			{
				Image s = new GameObject(f).AddComponent<Image>();
				s.gameObject.SetActive(false);
				typeof(Levels).GetField(f).SetValue(l, s);
			}
		}
		return l;
	}

	static Button Level(Levels l, int i) { return (Button)typeof(Levels).GetField("Level" + i).GetValue(l); }
	static Image Star(Levels l, string f) { return (Image)typeof(Levels).GetField(f).GetValue(l); }

	static void AssertOpen(Levels l, int i, bool open)
	{
		Button b = Level(l, i);
		Assert.Equal(open, b.enabled);
		Assert.Equal(!open, b.transform.FindChild("Lock").GetComponent<Image>().enabled);
		Assert.Equal(open, b.transform.FindChild("Text").GetComponent<Text>().enabled);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsShowsPassedStarsAndMarksTheNewestAndEscapeOpensStore()
	{
		PlayerPrefs.SetInt("UnLockedLevel", 6);
		// Saved stars are 0.1 to 0.5, so level 3 must show a fillAmount of 0.3. Level 6 is
		// unlocked but has no star key.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetFloat("star" + i, i / 10f);
		Levels l = Select();
		Host.Step();
		for (int i = 2; i <= 6; i++) AssertOpen(l, i, true);
		for (int i = 1; i <= 6; i++)
		{
			Assert.Equal(i < 6, Star(l, "Star" + i).gameObject.activeSelf);
			Assert.Equal(i < 6, Star(l, "Star" + i + "bg").gameObject.activeSelf);
			// The marker moves off level 1 onto the newest unlocked level only.
			Assert.Equal(i == 6, Level(l, i).transform.FindChild("Image1").gameObject.activeSelf);
			Assert.Equal(i == 6, Level(l, i).transform.FindChild("Image2").gameObject.activeSelf);
		}
		for (int i = 1; i <= 5; i++) Assert.Equal(i / 10f, Star(l, "Star" + i).fillAmount);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal("store", Application.loadedLevelName);
	}

	[Fact]
	public void LevelsAboveTheUnlockedOneStayLockedAndAPassedLevelWithoutSavedStarsShowsNone()
	{
		PlayerPrefs.SetInt("UnLockedLevel", 3);
		Levels l = Select();
		Host.Step();
		AssertOpen(l, 3, true);
		AssertOpen(l, 4, false);
		// Level 3 is unlocked but not passed, so its stars stay hidden.
		Assert.False(Star(l, "Star3").gameObject.activeSelf);
		// Level 2 has no saved star key, so its fill reads 0.
		Assert.Equal(0f, Star(l, "Star2").fillAmount);
		Assert.True(Level(l, 3).transform.FindChild("Image1").gameObject.activeSelf);
		Assert.False(Level(l, 2).transform.FindChild("Image1").gameObject.activeSelf);
	}

	[Fact]
	public void MissionSavesTheLevelOpensMission2AndTheCanopyOnceLoadsItFiveSecondsLater()
	{
		Cam();
		new GameObject().AddComponent<Mission>().LoadLevel("Scene3d");
		Host.Step();
		Assert.Equal("Scene3d", PlayerPrefs.GetString("level"));
		Assert.Equal("mission2", Application.loadedLevelName);
		Cam();
		Mission m = new GameObject().AddComponent<Mission>();
		m.Canopy = new GameObject().AddComponent<Animator>();
		m.bar = new GameObject().transform;
		// The sound count is compared as a difference because the list is shared across tests.
		int played = AudioSource.playedAtPoint.Count;
		m.canopyDown();
		Assert.Equal(1, m.Canopy.GetInteger("CockpitDown"));
		Host.Run(1f);
		// A second call a second later still plays a sound. The load stays timed from the first
		// call, about 5 s in.
		m.canopyDown();
		Assert.Equal(played + 2, AudioSource.playedAtPoint.Count);
		Host.Run(3.9f);
		Assert.Equal(1f, m.bar.localScale.x);
		Host.Step(0.2f);
		Host.Step();
		// One frame before the load the bar dips to 0.5, then it returns to 1.
		Assert.Equal(0.5f, m.bar.localScale.x);
		Host.Step();
		Assert.Equal(1f, m.bar.localScale.x);
		Assert.Equal("mission2", Application.loadedLevelName);
		Host.Step();
		Assert.Equal("Scene3d", Application.loadedLevelName);
	}

	[Fact]
	public void BriefingTypesTheLevelsMessageThenShowsVrInfoAndLoadsTheLevelSevenSecondsLater()
	{
		PlayerPrefs.SetString("level", "Scene3d");
		Cam();
		GameObject g = new GameObject();
		Mission2 m = g.AddComponent<Mission2>();
		m.Canopy = g.AddComponent<Animator>();
		m.bar = g.transform;
		m.VrInfo = new GameObject();
		m.VrInfo.SetActive(false);
		TypeWriter t = g.AddComponent<TypeWriter>();
		t.textComp = new GameObject().AddComponent<Text>();
		t.letterPause = 0.1f;
		Host.Step();
		// With letterPause 0.1 the first frame shows only the leading space, and "E" follows about
		// 0.2 s later.
		Assert.Equal(" ", t.textComp.text);
		Host.Step();
		Host.Step(0.2f);
		Assert.Equal(" E", t.textComp.text);
		Host.Run(3.6f);
		Assert.False(m.VrInfo.activeSelf);
		Host.Run(0.2f);
		Assert.True(m.VrInfo.activeSelf);
		Assert.Equal(2, m.Canopy.GetInteger("cd"));
		m.canopyDown();
		// canopyDown here logs "pressed" exactly once.
		Assert.Single(Host.Log, "pressed");
		// The level loads about 7 s after VrInfo appears, between 6.8 and 7.1 s.
		Host.Run(6.8f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.3f);
		Assert.Equal("Scene3d", Application.loadedLevelName);
		Assert.StartsWith(" Eliminate the wandering jets", t.textComp.text);
	}
}

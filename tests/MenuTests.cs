using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void SplashOpensSplashNewAfterFourSecondsThenTheMenuThreeSecondsLater()
	{
		Host.SceneBuilder = Scenes.Build;
		Host.Open("Splash");
		Host.Run(3.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("SplashNew", Application.loadedLevelName);
		Host.Run(2.9f);
		Assert.Equal("SplashNew", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("menu2", Application.loadedLevelName);
	}
}

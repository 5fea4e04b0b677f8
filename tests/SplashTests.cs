/*
 * The splash remains at 2.9 s and is gone by 3.1 s. A single earlier tap also loads scene 1.
 */
using UnityEngine;
using Xunit;

public class SplashTests
{
	[Fact]
	public void FirstTouchOrTimeoutLeavesTheSplash()
	{
		Scenes.Start();
		Host.Seconds(1);
		Assert.Equal(0, Application.loadedLevel);
		Play.Tap(new Vector3(100, 100, 0));
		Assert.Equal(1, Application.loadedLevel);

		Scenes.Start();
		Host.Seconds(2.9f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Seconds(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}
}

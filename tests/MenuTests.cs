/*
 * Drives the main menu through its buttons and the Escape key, and checks orientation, sleep
 * timeout, scene changes and quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void TheMenuOpensTheRulesAndComesBackAndQuits ()
	{
		// Clearing these first shows that loading the menu is what sets them.
		Screen.orientation = 0;
		Screen.sleepTimeout = 0;
		Game.Load ("MainMenu");
		Assert.Equal (ScreenOrientation.Landscape, Screen.orientation);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Player.Do ("press Rules");
		Assert.Equal ("Rules", Engine.scene);
		Player.Do ("press Menu");
		Assert.Equal ("MainMenu", Engine.scene);
		Player.Do ("press Rules");
		Player.Do ("key Escape");
		Assert.Equal ("MainMenu", Engine.scene);
		Player.Do ("press Quit");
		Assert.True (Engine.quit);
	}
}

/*
 * These tests drive the game as a player would, through clicks, pointer moves and keys at screen
 * coordinates, and then check the scene name, the game's statics, the lines the screen draws and
 * the log. Each test begins with Game.Start, which gives it an empty PlayerPrefs file and the
 * statics as they were at load, so no test depends on another. Game.Menu runs four seconds past
 * the intro and clears the log, so later log checks only see what the menu itself does.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void IntroKeepsSoundOffThenOpensTheMenuAndAClickOpensTheStudioPage() {
		Game.Start();
		PlayerLoop.Click(300, 200);
		Assert.False(gameMode.sound);
		Assert.Contains("open URL: http://www.samplestudio.example/", Game.Log);
		// The intro is still showing after 2.5 seconds and gives way to the menu within the next
		// second.
		PlayerLoop.Run(2.5f);
		Assert.Equal("intro", Game.Scene);
		PlayerLoop.Run(1);
		Assert.Equal("main_menu", Game.Scene);
		Assert.True(gameMode.sound);
	}

	[Fact]
	public void MainMenuHighlightsScrollsTogglesSoundAndOpensLinks() {
		Game.Start();
		PlayerLoop.Run(4);
		Assert.DoesNotContain("open URL", Game.Log);// no site lock off the web player
		Assert.Equal(5, PlayerLoop.Screen().FindAll(l => l.StartsWith("GUITexture")).Count);
		// The point (300,140) is MenuButton(0), which lies inside the quick play rectangle. The
		// check after moving away ends in a newline, so it only passes once the " lit" suffix is
		// gone.
		PlayerLoop.Move(300, 140);
		Assert.Contains("GUITexture quick play (200,120,200,40) quick play lit", Game.Screen);
		PlayerLoop.Move(0, 0);
		Assert.Contains("GUITexture quick play (200,120,200,40) quick play\n", Game.Screen);
		// The mainMenu on the "achievements" object moves 20 to the left each second, checked to
		// one decimal place.
		float x = Script().x;
		PlayerLoop.Run(1);
		Assert.Equal(x - 20, Script().x, 1);

		// This corner click turns sound off, which stops the music and draws the soundOff style.
		PlayerLoop.Click(580, 430);
		Assert.False(gameMode.sound);
		Assert.Contains("sound: music stops", Game.Log);
		Assert.Contains("[soundOff]", Game.Screen);
		PlayerLoop.log.Clear();
		// With the log cleared just before, the options button and the click at (400,400) together
		// must log the studio page twice.
		Game.MenuButton(4);
		PlayerLoop.Click(400, 400);
		Assert.Equal(2, PlayerLoop.log.FindAll(l => l == "open URL: http://www.samplestudio.example/").Count);
	}

	static mainMenu Script() => Game.Script<mainMenu>("achievements");

	[Fact]
	public void SiteLockOpensTheStudioPageForACopyOnTheWebPlayer() {
		Game.Start();
		// A web player whose source differs from its absolute address triggers the site lock. The
		// finally block puts these statics back even if the assert fails.
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		Application.srcValue = "copy.unity3d";
		Application.absoluteURL = "http://www.samplestudio.example/bsal.unity3d";
		try {
			PlayerLoop.Run(4);
			Assert.Contains("open URL: http://www.samplestudio.example", Game.Log);
		}
		finally {
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.srcValue = Application.absoluteURL = "";
		}
	}

	[Fact]
	public void CharacterSelectShowsStatsOnHoverAndPicksPlayerThenOpponent() {
		Game.Start();
		Game.Menu();
		Game.MenuButton(0);
		Assert.Equal("character_select", Game.Scene);
		// (295,100) is where Boxer(2) sits. Hovering it shows that boxer's name and four stat
		// bars.
		PlayerLoop.Move(295, 100);
		Assert.Contains("Label (10,315,200,200) \"Alex\" [mstyle]", Game.Screen);
		Assert.Contains("Box (10,400,90,10) \" \" [damageBar]", Game.Screen);
		Assert.Equal(4, PlayerLoop.Screen().FindAll(l => l.StartsWith("Box (10,")).Count);
		// Boxer(7) is at (295,230). The first pick sets the player and the second sets the
		// opponent, which loads the fight scene.
		Game.Boxer(2);
		Game.Boxer(7);
		Assert.Equal("test ready", Game.Scene);
		Assert.Equal(2, gameMode.playerChar);
		Assert.Equal(7, gameMode.cpuChar);
	}

	[Fact]
	public void QuickPlayAgainStartsWithThePlayersPick() {
		Game.Start();
		Game.Menu();
		Game.MenuButton(0);
		Game.Boxer(3);
		// Escape after the first pick returns to the menu. The next visit starts the choice
		// afresh, so its first pick is the player again.
		PlayerLoop.Key("escape", 0);
		Assert.Equal("main_menu", Game.Scene);
		Game.MenuButton(0);
		Game.Boxer(5);
		Assert.Equal("character_select", Game.Scene);
		Assert.Equal(5, gameMode.playerChar);
	}

	[Fact]
	public void AchievementsShowProgressAndExitToTheMenu() {
		Game.Start();
		Game.Menu();
		Game.MenuButton(3);
		Assert.Equal("achievements", Game.Scene);
		// Fresh PlayerPrefs show zero progress on every achievement.
		foreach (string text in new[] { "0/5 KOs", "0/5 victories", "0/10 fights", "0/5 title defenses", "0/5 winning streak", "win a tournament", "win the title", "0/10 stats upgrades" })
			Assert.Contains(text, Game.Screen);
		PlayerLoop.Key("escape", 0);
		Assert.Equal("main_menu", Game.Scene);
		Game.MenuButton(3);
		PlayerLoop.Click(570, 400);
		Assert.Equal("main_menu", Game.Scene);
	}

	[Fact]
	public void MusicPlaysWithSoundAndStopsForTheFight() {
		Game.Start();
		Game.Menu();
		Assert.True(Game.Script<musichandle>("music").audio.isPlaying);
		Game.MenuButton(0);
		Game.Boxer(0);
		Game.Boxer(1);
		// After the scene changes there is still only one music object, and it stops before the
		// fight.
		Assert.Equal(1, PlayerLoop.objects.FindAll(o => o.name == "music").Count);
		Assert.False(Game.Script<musichandle>("music").audio.isPlaying);
	}

	[Fact]
	public void PortalBridgeTakesTheUserFromThePageAndSubmitsStats() {
		Game.Start();
		Assert.Contains("page eval: if(typeof(kongregateUnitySupport) != 'undefined')", Game.Log);
		Game.Menu();
		// Page callbacks arrive as "id|name|token" strings. They fill the bridge's user id and
		// token and the static kong.username, and a later sign-in replaces all three.
		PlayerLoop.SendMessage("KongregateAPI", "OnKongregateAPILoaded", "12|sam|tok");
		kong bridge = Game.Script<kong>("KongregateAPI");
		Assert.True(bridge.isKongregate);
		Assert.Equal((12, "sam", "tok"), (bridge.userId, kong.username, bridge.gameAuthToken));
		Assert.Contains("addEventListener('login'", Game.Log);
		PlayerLoop.SendMessage("KongregateAPI", "OnKongregateUserSignedIn", "13|ann|key");
		Assert.Equal((13, "ann", "key"), (bridge.userId, kong.username, bridge.gameAuthToken));
		kong.SubmitStat("wins", 3);
		Assert.Contains("page call: kongregate.stats.submit(wins, 3)", Game.Log);
	}
}

/*
 * Plays quick-play fights of the user's blue boxer against a CPU red boxer by holding keys and
 * running frames, then reads both boxerSimpleCtrl scripts, the screen and the log.
 */
using UnityEngine;
using Xunit;

public class FightTests {
	static boxerSimpleCtrl blue, red;

	static void QuickFight(int player, int cpu) {
		Game.Start();
		Game.Menu();
		Game.MenuButton(0);
		Game.Boxer(player);
		Game.Boxer(cpu);
		blue = Game.Script<boxerSimpleCtrl>("blue boxer");
		red = Game.Script<boxerSimpleCtrl>("red boxer");
	}

	[Fact]
	public void QuickFightEndsByKOAndReturnGoesToTheMenu() {
		QuickFight(1, 7);
		Assert.Contains("\"Round 1\"", Game.Screen);
		Assert.Contains("Renderer red boxer skin 7", Game.Screen);
		Assert.True(blue.fightPause);
		// Start sets full health to chin*15 and stamina to recovery*100, so boxer 1's chin is 50
		// and boxer 7's recovery 70.
		Assert.Equal((750f, 7000f), (blue.accuDamage, red.accuStamina));
		PlayerLoop.Run(2.5f);
		Assert.False(blue.fightPause);
		// With one point left, the first punch that lands sets red's KO and calls endFight on red.
		red.accuDamage = 1;
		PlayerLoop.Key("space", 20);
		Assert.True(red.KO && blue.fightOver && red.fightOver && blue.celebrate && gameMode.celebration);
		// endFight on red makes won true, and blue is the user, so the text is KO!  plus YOU WIN.
		Assert.Contains("\"KO!  YOU WIN\"", Game.Screen);
		Assert.Contains("GUITexture health red (-69,70,0,10)", Game.Screen);
		Assert.Contains("sound: bell plays triple bell", Game.Log);
		Assert.Contains("played flashcam", Game.Screen);
		Assert.Contains("at speed 1.5", Game.Screen);
		Assert.Equal(1f, Game.Script<cameraAim>("cameraAim").audio.volume);
		Assert.True(Game.Script<ParticleEmitter>("particles").emit);
		float clock = (float)GUIhealth.roundTime;
		PlayerLoop.Run(1);
		Assert.Equal(clock, (float)GUIhealth.roundTime);
		PlayerLoop.Key("return", 0);
		Assert.Equal("main_menu", Game.Scene);
	}

	[Fact]
	public void SpacePunchesAndDrainsStaminaAndWithoutItTheBlueBoxerStays() {
		QuickFight(2, 7);
		PlayerLoop.Run(2.5f);
		PlayerLoop.Run(5);
		// Blue is the user, so without space Update returns before punching, and Min holds stamina
		// at full.
		Assert.Equal(0, blue.scoring);
		Assert.Equal(blue.stamina, blue.accuStamina);
		PlayerLoop.Key("space", 20);
		Assert.True(blue.scoring > 0);
		Assert.True(blue.accuStamina < blue.stamina / 2);
	}

	static void Round(float blueScore, float redScore) {
		blue.scoring = blueScore;
		red.scoring = redScore;
		GUIhealth.roundTime = 0;
		PlayerLoop.Frame();
	}

	[Fact]
	public void RoundsAreScoredTenTenTenNineTenEightAndDecidedAfterTheThird() {
		QuickFight(0, 1);
		Round(3, 0);// in the rest before the round: no punch counts
		Assert.Equal((10, 10, 2), (blue.roundScore[0], red.roundScore[0], (int)GUIhealth.roundNum));
		Assert.True(blue.fightPause);
		Assert.Contains("sound: bell plays bell", Game.Log);
		Round(50, 0);
		Assert.Equal((10, 9), (blue.roundScore[1], red.roundScore[1]));
		Round(0, 150);
		Assert.Equal((8, 10), (blue.roundScore[2], red.roundScore[2]));
		// Cards 10+10+8 for blue against 10+9+10 for red: red wins on points, so endFight runs on
		// blue with no KO.
		Assert.True(blue.fightOver && red.celebrate && !blue.KO);
		Assert.Contains("\"YOU LOSE\"", Game.Screen);

		QuickFight(0, 1);
		Round(0, 0);
		Round(10, 0);
		Round(0, 10);
		Assert.True(blue.fightOver && blue.draw && red.draw && !red.celebrate && !blue.celebrate);
		Assert.Contains("\"DRAW\"", Game.Screen);
	}
}

/*
 * These tests check tournament mode: one full run from the menu through the final, then direct
 * calls to generate_brackets and advance that check the eight, four and two slot arrays, the
 * winner and the stage. Game.Restart saves PlayerPrefs and resets the statics, which shows which
 * achievements outlast a restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests {
	[Fact]
	public void TournamentAdvancesTheUsersWinnerThenFightsCpuMatchesToTheFinal() {
		Game.Start();
		Game.Menu();
		Game.MenuButton(1);
		Game.Boxer(1);
		Assert.Equal("standings", Game.Scene);
		Assert.Contains("GUITexture standing 1 (14,347,94,90) boxer 1 in", Game.Screen);
		// Slot 1 is the user's first opponent. Setting its chin to 1 lets the user's space key
		// presses win that fight.
		int rival = tournament.finaleights[1];
		boxersStats.chin[rival] = 1;
		PlayerLoop.Key("return", 0);
		PlayerLoop.Run(2.5f);
		PlayerLoop.Key("space", 20);
		PlayerLoop.Key("return", 0);
		Assert.Equal("standings", Game.Scene);
		// The user's boxer moves up a column and the beaten rival is drawn as out.
		Assert.Contains("GUITexture standing 1 (114,301,94,90) boxer 1 in", Game.Screen);
		Assert.Contains("GUITexture standing " + rival + " (14,244,94,90) boxer " + rival + " out", Game.Screen);
		// Six more matches remain: three quarterfinals, two semifinals and the final. Each runs
		// for 200 seconds until the fight is over.
		for (int match = 2; match <= 7; match++) {
			PlayerLoop.Key("return", 0);
			Assert.Equal("test ready", Game.Scene);
			PlayerLoop.Run(200);
			Assert.True(Game.Script<boxerSimpleCtrl>("blue boxer").fightOver);
			PlayerLoop.Key("return", 0);
			if (match == 2)
				Assert.Contains("GUITexture standing " + tournament.finalfour[1] + " (114,78,94,90)", Game.Screen);
		}
		Assert.Equal(8, tournament.stage);
		Assert.NotEqual(99, tournament.winner);
		PlayerLoop.Key("return", 0);
		Assert.Equal("main_menu", Game.Scene);
	}

	[Fact]
	public void BracketsHoldThePlayerAndSevenOthersAndTheFirstMatchIsTheUsers() {
		Game.Start();
		// Resetting inited and stage before each call makes generate_brackets build new brackets
		// for each of the ten characters.
		for (int player = 0; player < 10; player++) {
			gameMode.playerChar = player;
			tournament.inited = false;
			tournament.stage = 0;
			tournament.generate_brackets();
			Assert.Equal(player, tournament.finaleights[0]);
			Assert.Equal(8, tournament.finaleights.Distinct().Count(i => i < 10));
			Assert.Equal(8, tournament.inComp.Count(i => i));
			Assert.Equal((player, tournament.finaleights[1], true), (gameMode.playerChar, gameMode.cpuChar, gameMode.playmode));
		}
	}

	[Fact]
	public void WinnersFillTheNextSlotsAndOnlyAWonFinalEarnsTheTrophy() {
		Game.Start();
		gameMode.playerChar = 3;
		tournament.generate_brackets();
		int[] eight = tournament.finaleights;
		// advance takes the winner first. Losing takes the user out of the competition and clears
		// playmode.
		tournament.advance(eight[1], eight[0]);// the user loses
		Assert.False(tournament.inComp[3]);
		Assert.False(gameMode.playmode);
		for (int i = 2; i < 8; i += 2)
			tournament.advance(eight[i], eight[i + 1]);
		Assert.Equal(new[] { eight[1], eight[2], eight[4], eight[6] }, tournament.finalfour);
		tournament.advance(eight[1], eight[2]);
		tournament.advance(eight[6], eight[4]);
		Assert.Equal(new[] { eight[1], eight[6] }, tournament.finals);
		tournament.advance(eight[6], eight[1]);
		// A CPU boxer won, so the tournament achievement stays at 0 even after a restart.
		Assert.Equal((eight[6], 8, 0), (tournament.winner, tournament.stage, achievements.tourney));
		Game.Restart();
		Game.Menu();
		Game.MenuButton(3);
		Assert.Contains("win a tournament", Game.Screen);

		gameMode.playerChar = 3;
		tournament.generate_brackets();
		eight = tournament.finaleights;
		// Here slot 0, the user's boxer, wins every match. The earned achievement still shows
		// after the restart.
		for (int i = 0; i < 8; i += 2)
			tournament.advance(eight[i], eight[i + 1]);
		tournament.advance(eight[0], eight[2]);
		tournament.advance(eight[4], eight[6]);
		tournament.advance(eight[0], eight[4]);
		Game.Restart();
		Game.Menu();
		Game.MenuButton(3);
		Assert.Contains("texture lastman", Game.Screen);
	}
}

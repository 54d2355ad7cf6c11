using System.Linq;
using UnityEngine;
using Xunit;

public class CareerTests {
	/// <summary>
	/// MenuButton(2) is the career button, the third of the five that Scenes builds for main_menu;
	/// a later test expects the picked boxer in gameMode.playerChar.
	/// </summary>
	static void NewCareer(int boxer) {
		Game.Start();
		Game.Menu();
		Game.MenuButton(2);
		Game.Boxer(boxer);
	}

	/// <summary>
	/// Each rival is drawn as a Label whose Rect prints starting with (490, so counting those lines
	/// counts the ranking on screen.
	/// </summary>
	static int Rivals() => PlayerLoop.Screen().Count(l => l.StartsWith("Label (490,"));

	[Fact]
	public void CareerScreenShowsTheRankingAndTrainsStatsForCashAndMonths() {
		NewCareer(4);
		Assert.Equal("career", Game.Scene);
		Assert.Contains("RANK   10", Game.Screen);
		Assert.Contains("CASH       0$", Game.Screen);
		Assert.Equal(9, Rivals());
		Assert.DoesNotContain("-David", Game.Screen);
		career.exp = 20000;
		career.months = 2;
		PlayerLoop.Click(240, 160);
		// Training power takes 5000 of the 20000 exp and one month, adds 5 fatigue and raises the
		// next power cost to 7000.
		Assert.Equal((55, 15000, 1, 5, 7000), (boxersStats.power[10], career.exp, career.months, career.fatigue, career.powerCost));
		Assert.Equal(1, achievements.upgrades);
		PlayerLoop.Click(240, 190);
		Assert.Equal((55, 10000, 0, 7000), (boxersStats.chin[10], career.exp, career.months, career.chinCost));
		Assert.DoesNotContain("Button (230,", Game.Screen);// no months left to train
	}

	[Fact]
	public void RestingPastTheLimitCostsFivePointsOfEachStat() {
		NewCareer(0);
		career.fatigue = 100;// the most that training leaves
		career.months = 9;
		for (int i = 0; i < 5; i++)
			PlayerLoop.Click(215, 290);
		// Five rests cut fatigue by 5 each, 100 to 75, and use five of the nine months without
		// touching power.
		Assert.Equal((75, 4, 50), (career.fatigue, career.months, boxersStats.power[10]));
		// A sixth rest goes past the limit and every stat of slot 10 drops by 5, power 50 to 45.
		PlayerLoop.Click(215, 290);
		Assert.Equal((45, 45, 45f, 55f), (boxersStats.power[10], boxersStats.chin[10], boxersStats.recovery[10], boxersStats.speed[10]));
		Assert.Equal(0, career.rest);
	}

	[Fact]
	public void RankingHoldsTheNineRivalsOfThePlayer() {
		Game.Start();
		for (int player = 0; player < 10; player++) {
			gameMode.playerChar = player;
			career.inited = false;
			career.generate_ranking();
			Assert.Equal(Enumerable.Range(0, 10).Where(i => i != player), career.Ranking.OrderBy(i => i));
			Assert.Equal(career.Ranking[0], gameMode.cpuChar);
		}
	}

	[Fact]
	public void ACareerIsSavedOnExitLoadedOnTheNextStartAndDeleted() {
		NewCareer(4);
		int[] ranking = career.Ranking.ToArray();
		// The exit button at (560,20) leaves for the menu; after a restart the career button must
		// reopen the same career and ranking.
		PlayerLoop.Click(560, 20);
		Assert.Equal("main_menu", Game.Scene);
		Game.Restart();
		Game.Menu();
		Game.MenuButton(2);
		Assert.Equal("career", Game.Scene);
		Assert.Equal(4, gameMode.playerChar);
		Assert.Equal(ranking, career.Ranking);
		Assert.Contains("RANK   10", Game.Screen);
		// The button at (20,390) deletes the career, so the next start's career button leads to
		// character select.
		PlayerLoop.Click(20, 390);
		Assert.Equal("main_menu", Game.Scene);
		Game.Restart();
		Game.Menu();
		Game.MenuButton(2);
		Assert.Equal("character_select", Game.Scene);
	}

	[Fact]
	public void SavedAchievementsLoadOnTheNextStartAndResetClearsThem() {
		Game.Start();
		achievements.kos = 4;
		achievements.upgrades = 9;
		boxersStats.SaveAchievements();
		Game.Restart();
		Game.Menu();
		Assert.Equal((4, 9), (achievements.kos, achievements.upgrades));
		boxersStats.resetAchievements();
		Game.Restart();
		Game.Menu();
		Assert.Equal((0, 0), (achievements.kos, achievements.upgrades));
	}

	[Fact]
	public void AWonCareerFightMovesUpTheRankPaysAndIsKept() {
		NewCareer(4);
		// Chin 1 leaves the CPU 15 health, and speed 100 for slot 10, the career boxer in
		// boxerSimpleCtrl, lands punches 100 times in 100 plus the CPU's speed.
		boxersStats.chin[gameMode.cpuChar] = 1;
		boxersStats.speed[10] = 100;
		PlayerLoop.Key("return", 0);
		Assert.Equal("test ready", Game.Scene);
		PlayerLoop.Run(2.5f);
		PlayerLoop.Key("space", 20);
		Assert.Contains("KO!  YOU WIN", Game.Screen);
		// The start shows RANK 10; after the win myRank is 1 and the screen shows RANK 9.
		Assert.Equal((1, 1, 1, 14000), (career.wins, career.kos, career.myRank, career.exp));
		Assert.InRange(career.months, 4, 6);
		PlayerLoop.Key("return", 0);
		Assert.Equal("career", Game.Scene);
		Assert.Contains("RANK   9", Game.Screen);
		Assert.Contains("Months till fight    " + career.months, Game.Screen);
		Game.Restart();
		Game.Menu();
		Game.MenuButton(2);
		Assert.Contains("RANK   9", Game.Screen);
		Assert.Contains("CASH       14000$", Game.Screen);
	}

	[Fact]
	public void TitleIsWonDefendedDrawnAndLostAndItsTrophyKept() {
		Game.Start();
		Game.Menu();
		Game.MenuButton(3);
		Assert.Contains("win the title", Game.Screen);
		career.generate_ranking();
		career.myRank = 8;
		career.lastFight = true;
		career.updateCareer(true, false);
		Assert.Equal((9, 1, 1), (career.myRank, career.isChamp, achievements.champ));
		career.updateCareer(true, true);
		Assert.Equal((9, 1, 1), (career.myRank, achievements.titledefense, career.kos));
		career.lastFight = false;
		career.lastDraw = true;
		career.updateCareer(false, false);
		Assert.Equal((9, 1, 2), (career.myRank, career.draws, achievements.streak));
		career.lastDraw = false;
		career.updateCareer(false, false);
		// A loss drops the champion from myRank 9 to 8 and clears the title, its defense count and
		// the streak.
		Assert.Equal((8, 1, 0, 0, 0), (career.myRank, career.loss, career.isChamp, achievements.titledefense, achievements.streak));
		Game.Restart();
		Game.Menu();
		Game.MenuButton(3);
		Assert.Contains("texture champion", Game.Screen);
		Assert.DoesNotContain("win the title", Game.Screen);
	}
}

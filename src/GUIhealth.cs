/*
 * Runs the fight HUD for one bout between the boxers tagged blue and red. It counts down the round
 * clock and draws the timer, the health and stamina bars, two portraits and a sound toggle. It
 * also shows one red text message, held in static fields so that any script can call Show, flash,
 * multiFlash or Queud. Update hides or advances that message when count reaches zero. When the
 * clock runs out, Update scores the round, resets both boxers, and either starts the next round
 * or, after round three, ends the fight.
 */
using UnityEngine;

[System.Serializable]
public class GUIhealth
	: MonoBehaviour
{
	public GameObject boxer;
	public dynamic bs;
	public dynamic bs2;
	public GameObject boxer2;
	public dynamic bellobj;
	public dynamic bell;
	/// <summary>
	/// roundNum starts at 1, and roundScore is indexed by roundNum - 1, so rounds 1 to 3 use slots
	/// 0 to 2.
	/// </summary>
	public static dynamic roundNum;
	/// <summary>
	/// Frames left for the current message. Update only counts down values from 1 to 999; Show uses
	/// 9999, so that message stays until something replaces it.
	/// </summary>
	public static int count;
	public static dynamic visibleText;
	public static dynamic nextText;
	public static bool visible;
	public GUITexture healthBar;
	public GUITexture healthBarRed;
	public GUITexture healthBar2;
	public GUITexture healthBarRed2;
	public GUITexture staminaBar;
	public GUITexture staminaBarRed;
	public GUITexture staminaBar2;
	public GUITexture staminaBarRed2;
	public Texture[] head;
	/// <summary>
	/// Remaining round time; the display multiplies it by 3, so the starting 60 shows as minutes 3,
	/// seconds 0.
	/// </summary>
	public static dynamic roundTime;
	public int minutes;
	public int seconds;
	public static bool showWin;
	public static bool showLose;
	public static bool showRound;
	public static bool showKO;
	public static bool showKD;
	public static bool showFight;
	public static bool showReady;
	public static bool showDraw;
	public GUIStyle TextStyle = new GUIStyle();
	public GUIStyle TextRed = new GUIStyle();
	public GUIStyle soundOn;
	public GUIStyle soundOff;
	/// <summary>
	/// Shows the text with no timeout and empties the queue.
	/// </summary>
	public static void Show(object text)
	{
		visibleText = text;
		visible = true;
		count = 9999;
		nextText = " ";
	}
	/// <summary>
	/// Sets the text that hideAll shows when the current message expires, without changing what is
	/// visible now.
	/// </summary>
	public static void Queud(object text)
	{
		nextText = text;
	}
	public static void flash(object text, object time)
	{
		nextText = " ";
		visibleText = text;
		visible = true;
		count = ((int)(time));
	}
	/// <summary>
	/// Shows text1 for the given number of frames, after which hideAll passes text2 to Show, so
	/// text2 stays up with no timeout.
	/// </summary>
	public static void multiFlash(object text1, object text2, object time)
	{
		visibleText = text1;
		visible = true;
		count = ((int)(time));
		nextText = text2;
	}
	public void Update()
	{
		if (count > 0 && count < 1000)
		{
			// The cast truncates, so whenever deltaTime is under one second this lowers count by
			// exactly one per frame; a time of 50 lasts about 50 frames.
			count = (int)(count - Time.deltaTime);
		}
		if (count <= 0)
		{
			hideAll(false);
		}
		// The clock runs only while the blue boxer's fight is neither paused nor over, scaled by
		// gameMode.timeSpeed.
		if (!(bs.fightPause) && !(bs.fightOver))
		{
			roundTime -= (gameMode.timeSpeed * Time.deltaTime);
		}
		// Example: roundTime 20.5 gives 61.5, so minutes = 61 / 60 = 1 and seconds = 61.5 % 60 =
		// 1.5, truncated to 1.
		minutes = ((int)(roundTime * 3));
		minutes /= 60;
		seconds = ((int)((roundTime * 3) % 60));
		if (roundTime <= 0 && !(bs == null) && !(bs2 == null) && !(bs.fightOver) && !(bs2.fightOver))
		{
			// Blue's score minus red's. A margin over 100 scores 10-8 and over 5 scores 10-9; the
			// mirrored cases favour red, and -5 to 5 is 10-10. For example, 40 gives blue 10 and
			// red 9.
			var result = bs.scoring - bs2.scoring;
			if (result > 100)
			{
				bs.roundScore[roundNum - 1] = 10;
				bs2.roundScore[roundNum - 1] = 8;
			}
			else if (result > 5)
			{
				bs.roundScore[roundNum - 1] = 10;
				bs2.roundScore[roundNum - 1] = 9;
			}
			else if (result < -100)
			{
				bs.roundScore[roundNum - 1] = 8;
				bs2.roundScore[roundNum - 1] = 10;
			}
			else if (result < -5)
			{
				bs.roundScore[roundNum - 1] = 9;
				bs2.roundScore[roundNum - 1] = 10;
			}
			else
			{
				bs.roundScore[roundNum - 1] = 10;
				bs2.roundScore[roundNum - 1] = 10;
			}
			bs.fightPause = true;
			bs.reset();
			bs2.reset();
			// Rounds 1 and 2 lead into another round of 60. The label is built after the
			// increment, so ending round 1 flashes "Round 2" and then "Ready".
			if (roundNum < 3)
			{
				this.bell.ring();
				roundTime = 60;
				roundNum = roundNum + 1;
				multiFlash("Round " + roundNum, "Ready", 50);
			}
			else
			{
				// After round three the round scores are summed per corner. endFight is called on
				// the boxer with the lower total, or on blue with draw set when the totals are
				// equal.
				var blueTotal = bs.roundScore[0] + bs.roundScore[1] + bs.roundScore[2];
				var redTotal = bs2.roundScore[0] + bs2.roundScore[1] + bs2.roundScore[2];
				if (blueTotal > redTotal)
				{
					bs.draw = false;
					bs2.draw = false;
					bs2.endFight();
				}
				else if (blueTotal < redTotal)
				{
					bs.draw = false;
					bs2.draw = false;
					bs.endFight();
				}
				else
				{
					bs.draw = true;
					bs2.draw = true;
					bs.endFight();
				}
			}
		}
	}
	/// <summary>
	/// Update and OnGUI dereference bs, bs2 and bell, so objects tagged blue, red and bell must
	/// exist in the scene.
	/// </summary>
	public void Start()
	{
		gameMode.fighting = true;
		roundNum = 1;
		roundTime = 60;
		boxer = GameObject.FindWithTag("blue");
		bs = boxer.GetComponent("boxerSimpleCtrl");
		boxer2 = GameObject.FindWithTag("red");
		bs2 = boxer2.GetComponent("boxerSimpleCtrl");
		bellobj = GameObject.FindWithTag("bell");
		this.bell = bellobj.GetComponent("bell");
	}
	public void OnGUI()
	{
		// Nothing is drawn until the blue boxer reports loaded.
		if (bs.loaded)
		{
			GUI.Label(new Rect(290, 50, 50, 100), minutes.ToString(), TextStyle);
			GUI.Label(new Rect(310, 50, 50, 100), seconds.ToString(), TextStyle);
			if (visible)
			{
				GUI.Label(new Rect(0, 0, 600, 450), visibleText, TextRed);
			}
			// Health maps a 1500 maximum to 200 pixels, so health 750 gives a width of 100.
			// Stamina maps 10000 to 190 pixels. The red corner's widths are negated to mirror the
			// blue bars.
			healthBar.pixelInset = new Rect(-69, 70, 200 * bs.accuDamage / 1500, 10);
			healthBarRed.pixelInset = new Rect(-69, 70, 200 * bs.health / 1500, 10);
			healthBar2.pixelInset = new Rect(-69, 70, -200 * bs2.accuDamage / 1500, 10);
			healthBarRed2.pixelInset = new Rect(-69, 70, -200 * bs2.health / 1500, 10);
			staminaBar.pixelInset = new Rect(-69, 60, 190 * bs.accuStamina / 10000, 8);
			staminaBarRed.pixelInset = new Rect(-69, 60, 190 * bs.stamina / 10000, 8);
			staminaBar2.pixelInset = new Rect(-69, 60, -190 * bs2.accuStamina / 10000, 8);
			staminaBarRed2.pixelInset = new Rect(-69, 60, -190 * bs2.stamina / 10000, 8);
			// head is indexed by both chosen characters, so it needs an entry for every index
			// gameMode can hold.
			GUI.Label(new Rect(10, 10, 85, 80), head[gameMode.playerChar]);
			GUI.Label(new Rect(515, 10, 85, 80), head[gameMode.cpuChar]);
			// The toggle flips gameMode.sound, which bell checks before playing anything.
			if (gameMode.sound)
			{
				if (GUI.Button(new Rect(575, 425, 25, 25), string.Empty, soundOn))
				{
					gameMode.sound = false;
				}
			}
			else if (GUI.Button(new Rect(575, 425, 17, 25), string.Empty, soundOff))
			{
				gameMode.sound = true;
			}
		}
	}
	/// <summary>
	/// Clears the fighting flag that Start set when this HUD leaves the scene.
	/// </summary>
	public void OnDestroy()
	{
		gameMode.fighting = false;
	}
	/// <summary>
	/// With finale true the queue is dropped and the message is hidden. Otherwise a queued text
	/// replaces the current one through Show, and with " " queued the text is cleared.
	/// </summary>
	public static void hideAll(object finale)
	{
		if (System.Convert.ToBoolean(finale))
		{
			nextText = " ";
		}
		if (nextText != " ")
		{
			Show(nextText);
		}
		else
		{
			visibleText = " ";
			visible = false;
		}
	}
}

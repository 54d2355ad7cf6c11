/*
 * Holds career counters as static fields and turns them into achievement flags once each counter
 * passes its threshold.
 */
using UnityEngine;

[System.Serializable]
public class achievements
	: MonoBehaviour
{
	public static int kos;
	public static int wins;
	public static int streak;
	public static int titledefense;
	public static int champ;
	public static int tourney;
	public static int finalist;
	public static int fastko;
	public static int fights;
	public static int upgrades;
	public static bool ironHand;
	public static bool veteran;
	public static bool undisputed;
	public static bool onfire;
	public static bool lastmanstanding;
	public static bool champion;
	public static bool inthegame;
	public static bool machine;
	/// <summary>
	/// Zeroes the counters only; flags already earned stay set.
	/// </summary>
	public static void reset()
	{
		kos = 0;
		wins = 0;
		streak = 0;
		titledefense = 0;
		champ = 0;
		tourney = 0;
		fastko = 0;
		fights = 0;
		upgrades = 0;
	}
	/// <summary>
	/// Each threshold is a strict comparison, so "&gt; 4" means at least 5 and "&gt; 0" means at
	/// least 1. achieve only ever sets flags, never clears them.
	/// </summary>
	public static void achieve()
	{
		if (kos > 4)
		{
			ironHand = true;
		}
		if (wins > 4)
		{
			inthegame = true;
		}
		if (fights > 9)
		{
			veteran = true;
		}
		if (titledefense > 4)
		{
			undisputed = true;
		}
		if (streak > 4)
		{
			onfire = true;
		}
		if (tourney > 0)
		{
			lastmanstanding = true;
		}
		if (champ > 0)
		{
			champion = true;
		}
		if (upgrades > 9)
		{
			machine = true;
		}
	}
}

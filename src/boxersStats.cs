/*
 * Holds shared, static fight attributes for ten named boxers plus the player's career boxer, and
 * moves career and achievement counters between the career and achievements classes and
 * PlayerPrefs. initStats fills the name and stat tables once per run. saveCareer writes the career
 * snapshot, including the ranking ladder and the slot-10 stats, and sets the "Career" flag.
 * LoadGame reads the data back only when that flag is set, but always reads the achievements.
 * resetCareer deletes the career keys and forces initStats to rebuild the tables.
 */
using UnityEngine;

[System.Serializable]
public class boxersStats : MonoBehaviour {
	
	
	/// <summary>
	/// Each stat array has 11 slots. Slots 0 to 9 belong to the named boxers through the index
	/// fields below, and slot 10 holds the player's career boxer, the only slot saved and loaded.
	/// </summary>
	[System.NonSerialized]
	public static int[] power 	= new int[11];
	[System.NonSerialized]
	public static float[] speed 	= new float[11];
	[System.NonSerialized]
	public static int[] chin 	= new int[11];
	[System.NonSerialized]
	public static float[] recovery 	= new float[11];
	//the order of 11 slots in char list, below vars are not used yet
	[System.NonSerialized]
	public static int[] patience	= new int[10];
	[System.NonSerialized]
	public static int[] CutDistance = new int[10];
	[System.NonSerialized]
	public static int[] CautiousNess =new int[10];
	[System.NonSerialized]
	public static int[] sideMove = new int[10];
	/// <summary>
	/// These indices address every per-boxer array, so names[dan] and power[dan] both read slot 3.
	/// </summary>
	[System.NonSerialized]
	public static int adam				=0;
	[System.NonSerialized]
	public static int adrian				= 1;
	[System.NonSerialized]
	public static int alex				= 2;
	[System.NonSerialized]
	public static int dan				=3;
	[System.NonSerialized]
	public static int david				=4;
	[System.NonSerialized]
	public static int jeff				=5;
	[System.NonSerialized]
	public static int joe				= 6;
	[System.NonSerialized]
	public static int marc				= 7;
	[System.NonSerialized]
	public static int paul				= 8;
	[System.NonSerialized]
	public static int will				= 9;
	[System.NonSerialized]
	public static string[] names = new string[10];
	
	/// <summary>
	/// This guard keeps initStats from filling the tables more than once. resetCareer clears it to
	/// force a rebuild.
	/// </summary>
	[System.NonSerialized]
	public static bool inited=false;
	[System.NonSerialized]
	public static Vector3[] vec = new Vector3[2];
	
	//call this function before starting a new fight to make sure attributes and name are assigned corectly
	public static void initStats ()
	{
		vec= new Vector3[2];
		vec[0]=new Vector3(1,1,1);
		vec[1]=new Vector3(2,2,2);
		
		Debug.Log(vec[1]+" "+vec[0]);
		// Every call before the first one that sets the flag runs the full fill. Later calls
		// return here and leave any changed values in place.
		if (inited)
			return ;
		inited= true;
		// The names follow the index fields, so names[jeff] is written into slot 5 even though
		// jeff appears after joe in the stat blocks below.
		names[adam]  = "Adam";
		names[adrian]  = "Adrian";
		names[alex]  = "Alex";
		names[dan]  = "Dan";
		names[david]  = "David";
		names[jeff]  = "Jeff";
		names[joe]  = "Joe";
		names[marc]  = "Marc";
		names[paul]  = "Paul";
		names[will]  = "Will";
		
	//must set ammount of attention span first
	 patience[adam]=2;

	 // The stats are plain numbers per boxer. For example, power[dan] is set to 90 and speed[paul]
	 // to 100, and these are read as power[3] and speed[8].
	 chin[adam]=60;
	 recovery[adam]=100;
	speed[adam]=70;
	power[adam]=50;
				
	//now to define attributes
	
	
	patience[adrian]  =0;
	 chin[adrian]=50;
	 recovery[adrian]=60;
	speed[adrian]=100;
	power[adrian]=100;

	patience[alex]=2;
	 chin[alex]=50;
	 recovery[alex]=70;
	speed[alex]=70;
	power[alex]=90;
	
	
		patience[dan]=4;
	 chin[dan]=50;
	 recovery[dan]=70;
	speed[dan]=80;
	 power[dan]=90;
	 
		patience[david]=1;
	 chin[david]=60;
	 recovery[david]=70;
	speed[david]=90;
	power[david]=80;
	
		patience[joe]=3;
	chin[joe]=100;
	 recovery[joe]=90;
	speed[joe]=70;
	 power[joe]=50;
	 
			patience[jeff]=2;
	chin[jeff]=70;
	 recovery[jeff]=75;
	speed[jeff]=80;
	 power[jeff]=75;
	 
	 	patience[marc]=1;
	 chin[marc]=60;
	 recovery[marc]=70;
	speed[marc]=65;
	power[marc]=85;
	
		patience[paul]=1;
	chin[paul]=60;
	 recovery[paul]=95;
	speed[paul]=100;
	 power[paul]=55;
	 
		patience[will]=3;
	chin[will]=70;
	recovery[will]=50;
	speed[will]=70;
	power[will]=90;
	
	// Slot 10 gets its starting values only while no career is marked as set up. When LoadGame has
	// already set career.inited, the loaded stats are kept. If initStats runs first, LoadGame
	// overwrites slot 10 afterwards, so either order keeps the saved values.
	if(!career.inited)
	{
		power[10]=50;
		chin[10]=50;
		recovery[10]=50;
		speed[10]=60;
	}
	

	

}
	public static void saveCareer()
	{
		// The keys written here must match the keys read in LoadGame and deleted in resetCareer.
		// The "c " prefix keeps the career counters apart from the achievement counters that use
		// the plain names.
		PlayerPrefs.SetInt("id",gameMode.playerChar);
		PlayerPrefs.SetInt("ranking",career.myRank);
		PlayerPrefs.SetInt("c wins",career.wins);
		PlayerPrefs.SetInt("c losses",career.loss);
		PlayerPrefs.SetInt("c draws",career.draws);
		PlayerPrefs.SetInt("c kos",career.kos);
		PlayerPrefs.SetInt("c fights",career.fights);
		PlayerPrefs.SetInt("isChampion",career.isChamp);
		PlayerPrefs.SetInt("months",career.months);
		PlayerPrefs.SetInt("fatigue",career.fatigue);
		PlayerPrefs.SetInt("c upgrades",career.upgrades);
		// Popularity is a float and recovery and speed are float arrays, so they are stored as
		// truncated ints.
		PlayerPrefs.SetInt("popularity",(int)career.popularity);
		PlayerPrefs.SetInt("powerCost",career.powerCost);
		PlayerPrefs.SetInt("chinCost",career.chinCost);
		PlayerPrefs.SetInt("recoveryCost",career.recoveryCost);
		PlayerPrefs.SetInt("speedCost",career.speedCost);
		PlayerPrefs.SetInt("exp",career.exp);
		PlayerPrefs.SetInt("power",power[10]);
		PlayerPrefs.SetInt("chin",chin[10]);
		PlayerPrefs.SetInt("recovery",(int)recovery[10]);
		PlayerPrefs.SetInt("speed",(int)speed[10]);
		// This needs career.Ranking to hold at least 9 entries. If generate_ranking or LoadGame
		// has not created it, the call fails.
		PlayerPrefs.SetInt("zero",career.Ranking[0]);
		PlayerPrefs.SetInt("one",career.Ranking[1]);
		PlayerPrefs.SetInt("two",career.Ranking[2]);
		PlayerPrefs.SetInt("three",career.Ranking[3]);
		PlayerPrefs.SetInt("four",career.Ranking[4]);
		PlayerPrefs.SetInt("five",career.Ranking[5]);
		PlayerPrefs.SetInt("six",career.Ranking[6]);
		PlayerPrefs.SetInt("seven",career.Ranking[7]);
		PlayerPrefs.SetInt("eight",career.Ranking[8]);
		PlayerPrefs.SetInt("next",gameMode.cpuChar);
		// LoadGame checks this flag to decide whether a saved career exists.
		PlayerPrefs.SetInt("Career",1);
		// The achievements are written before Save, so both sets go to disk in the same flush.
		SaveAchievements();
		PlayerPrefs.Save ();
	}
	
	public static void SaveAchievements()
	{
		PlayerPrefs.SetInt("kos",achievements.kos);
		PlayerPrefs.SetInt("wins",achievements.wins);
		PlayerPrefs.SetInt("fights",achievements.fights);
		PlayerPrefs.SetInt("titledefense",achievements.titledefense);
		PlayerPrefs.SetInt("streak",achievements.streak);
		PlayerPrefs.SetInt("tourney",achievements.tourney);
		PlayerPrefs.SetInt("champ",achievements.champ);
		PlayerPrefs.SetInt("upgrades",achievements.upgrades);
	
	}
	
	public static void LoadGame()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an absent flag is treated as no saved
		// career.
		if(PlayerPrefs.GetInt("Career")!=0)
		{
		// Setting career.inited makes career.Init return early and makes initStats keep the loaded
		// slot-10 stats.
		career.inited=true;
		career.started=true;
		gameMode.playerChar=(PlayerPrefs.GetInt("id"));
		career.myRank=(PlayerPrefs.GetInt("ranking"));
		career.wins=(PlayerPrefs.GetInt("c wins"));
		career.loss=(PlayerPrefs.GetInt("c losses"));
		career.draws=(PlayerPrefs.GetInt("c draws"));
		career.kos=(PlayerPrefs.GetInt("c kos"));
		career.fights=(PlayerPrefs.GetInt("c fights"));
		career.isChamp=(PlayerPrefs.GetInt("isChampion"));
		career.months=(PlayerPrefs.GetInt("months"));
		career.fatigue=(PlayerPrefs.GetInt("fatigue"));
		career.upgrades=(PlayerPrefs.GetInt("c upgrades"));
		career.popularity=(PlayerPrefs.GetInt("popularity"));
		career.powerCost=(PlayerPrefs.GetInt("powerCost"));
		career.chinCost=(PlayerPrefs.GetInt("chinCost"));
		career.recoveryCost=(PlayerPrefs.GetInt("recoveryCost"));
		career.speedCost=(PlayerPrefs.GetInt("speedCost"));
		career.exp=(PlayerPrefs.GetInt("exp"));
		power[10]=(PlayerPrefs.GetInt("power"));
		chin[10]=(PlayerPrefs.GetInt("chin"));
		recovery[10]=(PlayerPrefs.GetInt("recovery"));
		speed[10]=(PlayerPrefs.GetInt("speed"));
		// A new 9-entry array is allocated before filling, so loading works even if no ranking
		// existed in memory.
		career.Ranking= new int[9];
		career.Ranking[0]=(PlayerPrefs.GetInt("zero"));
		career.Ranking[1]=(PlayerPrefs.GetInt("one"));
		career.Ranking[2]=(PlayerPrefs.GetInt("two"));
		career.Ranking[3]=(PlayerPrefs.GetInt("three"));
		career.Ranking[4]=(PlayerPrefs.GetInt("four"));
		career.Ranking[5]=(PlayerPrefs.GetInt("five"));
		career.Ranking[6]=(PlayerPrefs.GetInt("six"));
		career.Ranking[7]=(PlayerPrefs.GetInt("seven"));
		career.Ranking[8]=(PlayerPrefs.GetInt("eight"));
		gameMode.cpuChar=(PlayerPrefs.GetInt("next"));
				}
		else
		{
				career.started=false;
				career.inited=false;
				}
		// The achievements load whether or not a career exists, because resetCareer does not
		// delete their keys.
		achievements.kos=(PlayerPrefs.GetInt("kos"));
		achievements.wins=(PlayerPrefs.GetInt("wins"));
		achievements.fights=(PlayerPrefs.GetInt("fights"));
		achievements.titledefense=(PlayerPrefs.GetInt("titledefense"));
		achievements.streak=(PlayerPrefs.GetInt("streak"));
		achievements.tourney=(PlayerPrefs.GetInt("tourney"));
		achievements.champ=(PlayerPrefs.GetInt("champ"));
		achievements.upgrades=(PlayerPrefs.GetInt("upgrades"));
	
	}
	
	public static void resetCareer()
	{
		PlayerPrefs.DeleteKey("Career");
		PlayerPrefs.DeleteKey("id");
		PlayerPrefs.DeleteKey("c upgrades");
		PlayerPrefs.DeleteKey("ranking");
		PlayerPrefs.DeleteKey("c wins");
		PlayerPrefs.DeleteKey("c losses");
		PlayerPrefs.DeleteKey("c draws");
		PlayerPrefs.DeleteKey("c kos");
		PlayerPrefs.DeleteKey("c fights");
		PlayerPrefs.DeleteKey("isChampion");
		PlayerPrefs.DeleteKey("months");
		PlayerPrefs.DeleteKey("fatigue");
		PlayerPrefs.DeleteKey("popularity");
		PlayerPrefs.DeleteKey("powerCost");
		PlayerPrefs.DeleteKey("chinCost");
		PlayerPrefs.DeleteKey("recoveryCost");
		PlayerPrefs.DeleteKey("speedCost");
		PlayerPrefs.DeleteKey("exp");
		PlayerPrefs.DeleteKey("power");
		PlayerPrefs.DeleteKey("chin");
		PlayerPrefs.DeleteKey("recovery");
		PlayerPrefs.DeleteKey("speed");
		PlayerPrefs.DeleteKey("zero");
		PlayerPrefs.DeleteKey("one");
		PlayerPrefs.DeleteKey("two");
		PlayerPrefs.DeleteKey("three");
		PlayerPrefs.DeleteKey("four");
		PlayerPrefs.DeleteKey("five");
		PlayerPrefs.DeleteKey("six");
		PlayerPrefs.DeleteKey("seven");
		PlayerPrefs.DeleteKey("eight");
		// Clearing the guard lets initStats refill the tables. Whether slot 10 gets its default
		// values depends on career.inited at that moment.
		inited=false;
		initStats();
	}
	
	public static void resetAchievements()
	{
		PlayerPrefs.DeleteKey("kos");
		PlayerPrefs.DeleteKey("wins");
		PlayerPrefs.DeleteKey("fights");
		PlayerPrefs.DeleteKey("titledefense");
		PlayerPrefs.DeleteKey("streak");
		PlayerPrefs.DeleteKey("tourney");
		PlayerPrefs.DeleteKey("champ");
		PlayerPrefs.DeleteKey("upgrades");
		// The in-memory counters are zeroed as well, so they match the deleted keys without a
		// reload.
		achievements.kos=0;
		achievements.wins=0;
		achievements.fights=0;
		achievements.titledefense=0;
		achievements.streak=0;
		achievements.tourney=0;
		achievements.champ=0;
		achievements.upgrades=0;
	}
}

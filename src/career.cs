using UnityEngine;

[System.Serializable]
public class career : MonoBehaviour {
	[System.NonSerialized]
	public static int powerCost=5000;
	[System.NonSerialized]
	public static int exp			=0;
	[System.NonSerialized]
	public static int fatigue			=0;
	[System.NonSerialized]
	public static int rest				= 0;
	[System.NonSerialized]
	public static int chinCost			=5000;
	[System.NonSerialized]
	public static int recoveryCost =5000;
	[System.NonSerialized]
	public static int speedCost				=5000;
	[System.NonSerialized]
	public static bool lastFight 				= true;
	[System.NonSerialized]
	public static int months 			=0;
	[System.NonSerialized]
	public static int nextFight			 = 1;
	[System.NonSerialized]
	public static float popularity			 =1;
	[System.NonSerialized]
	public static int[] Ranking;
	[System.NonSerialized]
	public static int isChamp			=0;
	[System.NonSerialized]
	public static bool started			= false;
	
	[System.NonSerialized]
	public static bool inited			= false;
	[System.NonSerialized]
	public static bool lastDraw			= false;
	//player stats
	[System.NonSerialized]
	public static int myRank			= 0;
	[System.NonSerialized]
	public static int wins				=0;
	[System.NonSerialized]
	public static int loss				=0;
	[System.NonSerialized]
	public static int draws				=0;
	[System.NonSerialized]
	public static int fights				=0;
	[System.NonSerialized]
	public static int kos				= 0;
	[System.NonSerialized]
	public static int upgrades			=0;
	
	
	
	
	void Update ()
	{
		
	}
	
	//initialise the players stats
	public static void Init ()
	{
		if(inited)
		return;
		upgrades=0;
		// Runs only once while inited is true, so repeated calls never wipe a career in progress.
		Ranking = new int[9];
		exp=0;
		fatigue=0;
		popularity=1;
		wins=0;
		loss=0;
		draws=0;
		kos=0;
		fights=0;
		
		myRank=0;
		powerCost=5000;
		chinCost=5000;
		recoveryCost=5000;
		speedCost=5000;
		rest=0;
		lastDraw=false;
		months=0;
		
		inited=true;
		
	}
	
	public static void update_ranking ()
	{
	}
	
	//generates a ladder of characters according to their order in the ladder array
	//generate a table of all the characters except the player
	public static void generate_ranking()
	{
		// Builds a random order of the nine rivals other than the player; slot i of Ranking is the
		// rival met at rank i.
		Init();
		int i=0;
		int j=0;
		int temp=0;
		temp=gameMode.playerChar;
		
		int[] available = new int[10];
	//fill the ranking table with each boxer positiin as the number of items in list
		for( i=1; i<10; i++)//populate array for shared charcters easy
		available[i]=i;
		
		for( i=0; i<9; i++)
		{
			// Shifts entries left from the last picked index, removing that value so it cannot be
			// drawn twice.
			if(temp<9)
				for( j=0;j<9-i;j++)
					if(j>=temp)
						available[j]=available[j+1];		
			//make it random
			temp =Random.Range(0,9-i);
			
			Ranking[i]=available[temp];
			print(Ranking[i]);
			
		}
			
		// The player's next opponent is whoever sits at the player's current rank.
		gameMode.cpuChar=Ranking[myRank];
		
	}
	
	//simulate fights in rest of the fight list
	public static void simulate_fights()
	{
		//get a random result for another person in the rankings
		int result= Random.Range(0,8);
		print("result is "+result);
		
		//if the character is not the player's position swap him with the character next to him
		int temp=0;
		// Swaps the drawn rank with the one above it unless the draw lands on the player's own
		// rank.
		if (result!= myRank)
			if(result<8)
			{
			temp=Ranking[result];
			Ranking[result]=Ranking[result+1];
			Ranking[result+1]=temp;
			}//swap down
			else
			{//swap up
			temp=Ranking[8];
			Ranking[8]=Ranking[7];
			Ranking[7]=temp;
			}
		
	}
	
	public static void updateCareer(bool win,bool ko)
		{
			fights++;
			achievements.fights++;
			// Gives a rest gap of 4 to 6 months, since the int Range excludes 3.
			months=4+Random.Range(0,3);
			
		
			//give xp depending on if won or lost and if by ko
				
			float money = 6000*popularity;
			// At popularity 1, money is 6000 and fans 4000, so a KO win adds 14000 exp.
			float fans=money *2/3;
			
				
			exp=(int)(exp+money);
			if (win)
				exp=(int)(exp+fans);
				
			
			if(ko)
				{
				kos++;
				achievements.kos++;
				exp=(int)(exp+fans);}
			
			print("xp="+exp);
			
			
			
			// The outcome is read from lastFight and lastDraw, not from the win argument.
			if (lastFight)
				{
				wins++;
				myRank+=1;
				// Reaching rank 9 makes the player champion; later opponents come from two or
				// three ranks below.
				if(myRank==9)
					{
					achievements.champ++;
					isChamp=1;
					gameMode.cpuChar=Ranking[myRank-Random.Range(2,4)];
					}
				else
				if (myRank>9)
				{
					// Wins above the top keep the rank at 9 and count as title defenses.
					myRank =9;
					achievements.titledefense++;
					gameMode.cpuChar=Ranking[myRank-Random.Range(2,4)];
				}else
				gameMode.cpuChar=Ranking[myRank];

				achievements.wins++;
				achievements.streak++;}
			else if (lastDraw)
					draws++;
			else
				{
				isChamp=0;
				achievements.titledefense=0;
				achievements.streak = 0;
				loss++;
				if(myRank==10)
							myRank-= 2;
				else
				if (myRank>0)
						--myRank;
				gameMode.cpuChar=Ranking[myRank];
				}
			if (myRank<0)
				myRank=0;
		
			simulate_fights();
			 // Popularity is recomputed from the record each time and never drops below 1.
			 popularity = myRank+wins-loss-draws+kos;
													if (popularity<1)
															popularity=1;
			//save the career to prefs
			boxersStats.saveCareer();
		
		}
}

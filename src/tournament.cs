using UnityEngine;

[System.Serializable]
public class tournament : MonoBehaviour
{
// one script to run the entire tournament... handles bracket creation, match progression and the end games (standings).
	
// some variables to carry over through levels...
[System.NonSerialized] public static bool standingsGenerated;
[System.NonSerialized] public static int[] finaleights;
[System.NonSerialized] public static int[] finalfour;
[System.NonSerialized] public static int[] finals;
[System.NonSerialized] public static bool[] inComp;
[System.NonSerialized] public static Rect[] tournPos; // store positions from bracket to final standings

[System.NonSerialized] public static int stage;
[System.NonSerialized] public static int nextSpot;

[System.NonSerialized] public static int winner = 99; // for easier UI next/init
[System.NonSerialized] public static bool inited;


	public static void Init(){
	
	if(inited == true) return;
		
	print("initing...");	
	finaleights = new int[8]; // holds IDs from full bracket
	finalfour = new int[4]; // the "next" round
	finals = new int[2];
	inComp = new bool[10]; // who's left in
	tournPos = new Rect[10];
	
	finaleights[0] = 99;
	finaleights[1] = 99; // default these to a number not possible --> testing!
	finaleights[2] = 99;
	finaleights[3] = 99;
	finaleights[4] = 99;
	finaleights[5] = 99;
	finaleights[6] = 99;
	finaleights[7] = 99;
	finalfour[0] = 99;
	finalfour[1] = 99;
	finalfour[2] = 99;
	finalfour[3] = 99;
	finals[0] = 99;
	finals[1] = 99;
	
	// default all to "out"
	inComp[0] = false;
	inComp[1] = false;
	inComp[2] = false;
	inComp[3] = false;
	inComp[4] = false;
	inComp[5] = false;
	inComp[6] = false;
	inComp[7] = false;
	inComp[8] = false;
	inComp[9] = false;
	
	inited = true;
	
	}

	public static void updateTournament(){
		print("updating...");
	// Stage counts matches played: 1 to 4 are the first round, 5 and 6 the semifinals, 7 the
	// final, 8 the end.
	stage+=1;
	switch(stage){
	
	// Match 1 always pairs the player with the first drawn opponent, since finaleights[0] is the
	// player.
	case 1: // grabs eight (default)
	gameMode.playerChar = finaleights[0];
	gameMode.cpuChar = finaleights[1];
	gameMode.playmode = true;
	nextSpot = 0;
	break;
	
	case 2:
	gameMode.playerChar = finaleights[2];
	gameMode.cpuChar = finaleights[3];
	gameMode.playmode = false;
	nextSpot = 1;
	break;

	case 3:
	gameMode.playerChar = finaleights[4];
	gameMode.cpuChar = finaleights[5];
	gameMode.playmode = false;
	nextSpot = 2;
	break;

	case 4:
	gameMode.playerChar = finaleights[6];
	gameMode.cpuChar = finaleights[7];
	gameMode.playmode = false;
	nextSpot = 3;
	break;
	
	case 5: // final four round 1
	gameMode.playerChar = finalfour[0];
	gameMode.cpuChar = finalfour[1];
	// Playmode is set only when the player's id sits in the left slot; first-round winners fill
	// finalfour in match order, so a player who won match 1 is always there.
	if(gameMode.playerChar == finaleights[0]){ // play the player
	 gameMode.playmode = true;
	}
	nextSpot = 0;
	break;

	case 6:
	gameMode.playerChar = finalfour[2]; // this is already "filled"
	gameMode.cpuChar = finalfour[3];
	gameMode.playmode = false;
	nextSpot = 1;
	break;
	
	case 7: // finals
	gameMode.playerChar = finals[0]; // passed two...
	gameMode.cpuChar = finals[1];
	if(gameMode.playerChar == finaleights[0]){
	gameMode.playmode = true;
	}
	break;
	}
	}
	
	// bracket generation
	public static void generate_brackets(){
	Init();
	print("generating...");
	
	int i;
	int j;
	int k;
	int[] temp = new int[10]; // pool of character ids
		
		for(i = 1; i < 10; i++){
		temp[i] = i; // so the player and randoms are not repeated
		}

	finaleights[0] = gameMode.playerChar; // first round: always fight!
	k = gameMode.playerChar;
    inComp[gameMode.playerChar] = true;

    // Draws seven distinct opponents from ids 1 to 9; temp[0] stays 0 and can be picked once the
    // pool shifts.
    for(i = 1; i < 8; i++){
    // k starts as the player's id, which equals its pool index because temp[i] = i, so the player
    // is removed first.
    if (k < 9){ // remove the last pick from the pool
    // Shifts entries past index k down by one, dropping the last pick so no id is drawn twice.
    for(j = 0; j < 9 - i; j++){
     if(j >= k){
      temp[j] = temp[j+1];
     }
    }
    }
   
   // Range with ints excludes the top, so k falls in the 9-i entries left, e.g. 8 on the first
   // pick.
   k = Random.Range(0, 9-i); // pick a random spot
   finaleights[i] = temp[k];
   }
   
   // display at bracket coords
   tournPos[finaleights[0]] = new Rect(14,347,94,90); // in competition
   tournPos[finaleights[1]] = new Rect(14,244,94,90);
   tournPos[finaleights[2]] = new Rect(14,124,94,90);
   tournPos[finaleights[3]] = new Rect(14,21,94,90);
   tournPos[finaleights[4]] = new Rect(491,347,94,90);
   tournPos[finaleights[5]] = new Rect(491,244,94,90);
   tournPos[finaleights[6]] = new Rect(491,124,94,90);
   tournPos[finaleights[7]] = new Rect(491,21,94,90);
   
   // set these IDS to "in"
   inComp[finaleights[0]] = true;
   inComp[finaleights[1]] = true;
   inComp[finaleights[2]] = true;
   inComp[finaleights[3]] = true;
   inComp[finaleights[4]] = true;
   inComp[finaleights[5]] = true;
   inComp[finaleights[6]] = true;
   inComp[finaleights[7]] = true;
   
   // Starts stage 1 right away, so the first match is loaded without an advance call.
   updateTournament();
   }
   
   // advance function works for all four rounds!
   public static void advance(object id, object loserid){
   print("Advancing...");
   if(stage < 5){
   // nextSpot was set by the previous updateTournament, so each winner lands in its own slot, e.g.
   // match 3 fills finalfour[2].
   finalfour[nextSpot] = (int)id;
   if(stage == 1){
   tournPos[(int)id] = new Rect(114,301,94,90); // I admit these stages are confusing.
   }
   if(stage == 2){
   tournPos[(int)id] = new Rect(114,78,94,90);
   }
      if(stage == 3){
   tournPos[(int)id] = new Rect(391,301,94,90);
   }
   if(stage == 4){
   tournPos[(int)id] = new Rect(391,78,94,90);
   }
   }
   
   else if(stage> 4 && stage < 7){
    finals[nextSpot] = (int)id;
    if(stage == 5){
    tournPos[(int)id] = new Rect(186,193,94,90);
    }
	if(stage == 6){
	tournPos[(int)id] = new Rect(320,193,94,90);
	}
   }
   else{
   winner = (int)id;
   // the user's boxer (finaleights[0]) won the final
   if(winner == finaleights[0]){
   achievements.tourney++;
   boxersStats.SaveAchievements();
   PlayerPrefs.Save();
   }
   }
   // Marking the loser out turns its overlay to the loss image; the winner keeps true.
   inComp[(int)loserid] = false;
   // Must come after the slot is written, since it moves stage and nextSpot on to the next match.
   updateTournament();
   }
}

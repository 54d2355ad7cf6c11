/*
 * Runs the career hub between fights. With isPlayer set it shows rank, rewards, cash and four stat
 * bars, sells upgrades and rest for cash, months and fatigue, lists the ranking, and offers fight,
 * exit, sound and reset buttons. All state lives in static career, boxersStats, gameMode and
 * achievements fields, with the player's own stats at index 10 of the boxersStats arrays. With
 * isPlayer false only the CPU portrait is set and OnGUI draws nothing.
 */
using UnityEngine;

public class careerScreen : MonoBehaviour {

	public Texture2D[] texs;
	public bool isPlayer = true;
	public GUIStyle beltStyle;
	public GUIStyle TextStyle = new GUIStyle();
	public GUIStyle BtStyle = new GUIStyle();
	public Texture2D check;
	public Texture2D checkD;
	
	public Texture2D train;
	public Texture2D trainD;
	
	public Texture2D Close;
	public Texture2D CloseD;
	
	public Texture2D belt;
	public GUIStyle soundOn;
	public GUIStyle soundOff;
	
	public GUIStyle healthBar;
	public GUIStyle damageBar;
	public GUIStyle staminaBar;
	public GUIStyle speedBar;
	public GUIStyle container;
	public GUIStyle exitStyle;
	public GUIStyle resetStyle;
	
	
	// Use this for initialization
	public virtual void Start () {
		career.started=true;
		 boxersStats.saveCareer();
		 beltStyle.normal.background = belt;
		 gameMode.celebration= false;
		 // texs is indexed by character number, so it needs an entry for each selectable boxer.
		 if(isPlayer)
			 guiTexture.texture = texs[gameMode.playerChar];
		else
			guiTexture.texture = texs[gameMode.cpuChar];
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Return starts the fight only on the player instance; Escape works on either.
		if(Input.GetKeyUp("return") && isPlayer)
			 Application.LoadLevel("test ready");
		if(Input.GetKeyUp("escape"))
			 Application.LoadLevel("main_menu");
	}
	public virtual void OnGUI(){
		
		// These are reset on each OnGUI pass because the fight button below switches BtStyle to
		// other backgrounds and font size, which would otherwise carry into the next pass.
		BtStyle.normal.background = train;
		BtStyle.active.background = trainD;
		
		TextStyle.fontSize = 28;
		BtStyle.fontSize = 20;
		BtStyle.alignment = TextAnchor.MiddleLeft;
		
		
		if(isPlayer){
			
			if(GUI.Button(new Rect(550,10,39,39),string.Empty,exitStyle)){
				boxersStats.saveCareer();
				Application.LoadLevel("main_menu");
			}
			// myRank 0 shows RANK 10 and 8 shows RANK 2; from 9 up the belt is drawn instead and
			// isChamp is set to 1 on every pass.
			if(career.myRank <9)
			GUI.Label(new Rect(150,60,50,100),"RANK   "+(10-career.myRank),TextStyle);
			else{
			GUI.Box(new Rect(250,30,142,65),string.Empty,beltStyle);		
			career.isChamp =1 ;
			}
			TextStyle.fontSize = 22;
			GUI.Label(new Rect(150,95,50,100),"FIGHT REWARDS: ",TextStyle);
			TextStyle.fontSize = 18;
			// Truncated to int: popularity 0.5 gives money 3000 and fans 2000, since 6000 / 3 uses
			// integer division.
			int money =(int)( career.popularity *6000);
			int fans = ( money *2)/3;
			GUI.Label(new Rect(150,115,50,100),money+"$ +"+fans+"$ win +"+fans+"$ KO",TextStyle);
		
			TextStyle.fontSize = 28;
		GUI.Label(new Rect(20,125,50,100),"CASH       "+career.exp+"$",TextStyle);
		GUI.Label(new Rect(20,150,50,100),"DAMAGE",TextStyle);
		GUI.Box(new Rect(120,157,100,20)," ",container);
		GUI.Box(new Rect(120,157,boxersStats.power[10],20)," ",damageBar);
		
		// GUI.Button is the last && operand, so it is neither drawn nor clicked while any
		// condition fails. A buy takes the cost and one month, adds 5 fatigue and adds 5 to the
		// stat.
		if(career.exp >= career.powerCost && boxersStats.power[10] <100 && career.months >0 && career.fatigue <100 &&
		   GUI.Button(new Rect(230,152,28,28),"       "+career.powerCost+"$",BtStyle)){
			career.fatigue +=5;
			career.upgrades++;
			achievements.upgrades++;
			boxersStats.power[10] = boxersStats.power[10] +5;
			career.exp -= career.powerCost;
	
			// Multiplies the cost by 1.5 and truncates to whole thousands: 5000 gives 7.5, then 7,
			// so 7000; 10000 gives 15000; 1000 stays 1000 because 1.5 truncates to 1.
			career.powerCost =(int)(career.powerCost *0.0015f);
			career.powerCost *=1000;
			career.months --;
		}
		
		GUI.Label(new Rect(20,180,50,100),"HEALTH",TextStyle);
		GUI.Box(new Rect(120,187,100,20)," ",container);
		GUI.Box(new Rect(120,187,boxersStats.chin[10],20)," ",healthBar);
		if(career.exp >= career.chinCost && boxersStats.chin[10] <100 && career.months >0 && career.fatigue <100 &&
		   GUI.Button(new Rect(230,182,28,28),"       "+career.chinCost+"$",BtStyle)){
			career.fatigue +=5;
			career.upgrades++;
			achievements.upgrades++;
			boxersStats.chin[10] = boxersStats.chin[10] +5;
			career.exp -= career.chinCost;

			career.chinCost =(int)(career.chinCost *0.0015f);
			career.chinCost *=1000;
			career.months --;
		}
		
		GUI.Label(new Rect(20,210,50,100),"STAMINA",TextStyle);
		GUI.Box(new Rect(120,217,100,20)," ",container);
		GUI.Box(new Rect(120,217,boxersStats.recovery[10],20)," ",staminaBar);
		if(career.exp >= career.recoveryCost && boxersStats.recovery[10] <100 && career.months >0 && career.fatigue <100 &&
		   GUI.Button(new Rect(230,212,28,28),"       "+career.recoveryCost+"$",BtStyle)){
			career.fatigue +=5;
			career.upgrades++;
			achievements.upgrades++;
			boxersStats.recovery[10] = boxersStats.recovery[10] +5;
			career.exp -= career.recoveryCost;

			career.recoveryCost =(int)(career.recoveryCost *0.0015f);
			career.recoveryCost *=1000;
			career.months --;
		}
		
		GUI.Label(new Rect(20,240,50,100),"SPEED",TextStyle);
		GUI.Box(new Rect(120,247,100,20)," ",container);
		GUI.Box(new Rect(120,247,boxersStats.speed[10],20)," ",speedBar);
		if(career.exp >= career.speedCost && boxersStats.speed[10] <100 && career.months >0 && career.fatigue <100 &&
		   GUI.Button(new Rect(230,242,28,28),"       "+career.speedCost+"$",BtStyle)){
			career.upgrades++;
			achievements.upgrades++;
			boxersStats.speed[10] = boxersStats.speed[10] +5;
			career.exp -= career.speedCost;
			career.fatigue += 5;
			career.speedCost =(int)(career.speedCost *0.0015f);
			career.speedCost *=1000;
			career.months --;
		}
		
		//rest
		GUI.Label(new Rect(20,280,50,100),"FATIGUE    "+career.fatigue+"%",TextStyle);
		
		TextStyle.fontSize = 20;
		// All three rest options need fatigue above 0, fatigue up to 100 and at least one month
		// left. The cash options also need the cash amounts tested below.
		if(career.fatigue >0 && career.months>0 && career.fatigue <=100){
			GUI.Label(new Rect(195,305,50,25)," (free)",TextStyle);
			GUI.Label(new Rect(195,320,50,25)," 5%",TextStyle);
		// Free rest costs 5 fatigue and one month. The rest counter is shared with the other rest
		// buttons and FIGHT NOW; when it goes past 5, all four player stats lose 5 and it returns
		// to 0.
		if(GUI.Button(new Rect(205,280,30,30),"   ",BtStyle)){
			career.fatigue -=5;
			career.rest++;
			career.months--;
			if(career.rest >5){
				boxersStats.speed[10] = boxersStats.speed[10] -5;
				boxersStats.power[10] = boxersStats.power[10]-5;
				boxersStats.chin[10] = boxersStats.chin[10]-5;
				boxersStats.recovery[10] = boxersStats.recovery[10]-5;
				career.rest =0;
			}
		}
				
			
			if(career.exp >= 5000){	
			GUI.Label(new Rect(258,305,50,25)," 5000$",TextStyle);
			GUI.Label(new Rect(258,320,50,25)," 25%",TextStyle);
			if(GUI.Button(new Rect(273,280,30,30)," ",BtStyle)){
			career.fatigue -=25;
			career.exp -=5000;
			career.rest++;
			career.months--;
			// The paid 25% rest lets the counter reach 7 before the penalty, two more than the
			// free and full rests allow.
			if(career.rest >7){
				boxersStats.speed[10] = boxersStats.speed[10] -5;
				boxersStats.power[10] = boxersStats.power[10]-5;
				boxersStats.chin[10] = boxersStats.chin[10]-5;
				boxersStats.recovery[10] = boxersStats.recovery[10]-5;
				career.rest =0;
			}
		}
					
		}
		if(career.exp >=10000){
			GUI.Label(new Rect(340,305,50,25)," 10000$",TextStyle);
			GUI.Label(new Rect(340,320,50,25)," 100%",TextStyle);
			if(GUI.Button(new Rect(355,280,30,30),"  ",BtStyle)){
			career.fatigue =0;
			career.exp -=10000;
			career.rest++;
			career.months--;
			if(career.rest >5){
				boxersStats.speed[10] = boxersStats.speed[10] -5;
				boxersStats.power[10] = boxersStats.power[10]-5;
				boxersStats.chin[10] = boxersStats.chin[10]-5;
				boxersStats.recovery[10] = boxersStats.recovery[10]-5;
				career.rest =0;
			}
		}
			
		}
		}
		 TextStyle.fontSize = 28;
		
		// Clamped after this pass's buttons because the steps can overshoot: fatigue 10 with the
		// 25% rest gives -15, stored as 0; an upgrade at 98 gives 103, stored as 100.
		if(career.fatigue < 0)
			career.fatigue =0;
		if(career.fatigue > 100)
			career.fatigue =100;
		
		
		// start fight button
		BtStyle.fontSize = 28;
		BtStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(250,350,50,100),"Months till fight    "+career.months,TextStyle);
		BtStyle.normal.background = check;
		BtStyle.active.background = checkD;
		
		if(GUI.Button(new Rect(250,380,50,50),"         FIGHT NOW!",BtStyle)){
				// Unused months are added to the rest counter before the fight scene loads; months
				// itself is not changed here.
				career.rest += career.months;
				
				Application.LoadLevel("test ready");
		}
		
		//ranking display
		int i = 0;
		int boxerNumber = 0;
		int displayRank = 0;
		// Ranking holds the nine other boxers, and displayRank skips the player's place. With
		// myRank 2 the labels read 10, 9, 7, 6 down to 1, leaving 8 for the player; i 0 is drawn
		// lowest, at y 255.
		for( i=0;i<9;i++){
			boxerNumber = career.Ranking[i];
			displayRank =i;
			if(i>= career.myRank) displayRank++;
			
			GUI.Label(new Rect(490,255-i*25,100,100),(10-displayRank)+"-"+boxersStats.names[boxerNumber],TextStyle);
		}
		
		//Sound
		if(gameMode.sound){
			if(GUI.Button(new Rect(575,425,25,25),string.Empty,soundOn))
				gameMode.sound = false;
		}
		else{
			if(GUI.Button(new Rect(575,425,17,25),string.Empty,soundOff))
				gameMode.sound = true;
		}
		
		//Reset
		if(GUI.Button(new Rect(10,380,39,39),"         Delete Career",resetStyle)){
				// Clearing started sends the main menu's Career button back to character select;
				// months is zeroed and nothing is saved here.
				career.inited = false;
				career.started =false;
				boxersStats.inited = false;
				boxersStats.resetCareer();
				career.months = 0;
				Application.LoadLevel("main_menu");
			}
		}		
		
		
	}
}

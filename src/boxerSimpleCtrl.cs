using UnityEngine;

/// <summary>
/// Fight controller, one on each boxer, tagged "blue" or "red". Blue is the user's boxer (space
/// punches) but for a tournament match without the user; red is always the CPU. Power sets a
/// punch's damage, speed how often a boxer punches and lands, chin its health and recovery its
/// stamina and how fast that comes back.
/// </summary>
public class boxerSimpleCtrl : MonoBehaviour {
	
	// full health (chin * 15) and what is left; the HUD draws both against 1500
	public float health;
	public float accuDamage;
	// full stamina (recovery * 100) and what is left; drawn against 10000
	public float stamina;
	public float accuStamina;
	// damage landed this round, and the three round cards that GUIhealth fills
	public float scoring;
	public int[] roundScore = new int[3];
	
	// the blue boxer's fightPause and fightOver stop the clock and both boxers
	public bool fightPause;
	public bool fightOver;
	public bool draw;
	public bool KO;
	public bool celebrate;
	public bool loaded;
	
	public float restTime = 2;
	public float punchCost = 1000;
	
	bool isBlue;
	bool user;
	int slot;
	float rest;
	float nextPunch;
	boxerSimpleCtrl opp;
	
	public virtual void Start () {
		boxersStats.initStats();
		isBlue = gameObject.tag == "blue";
		opp = (boxerSimpleCtrl)GameObject.FindWithTag(isBlue ? "red" : "blue").GetComponent("boxerSimpleCtrl");
		if(!isBlue)
			slot = gameMode.cpuChar;
		else if(gameMode.game == gameMode.career)
			slot = 10;// the trained career boxer
		else
			slot = gameMode.playerChar;
		user = isBlue && (gameMode.game != gameMode.tournament || gameMode.playmode);
		health = accuDamage = boxersStats.chin[slot] * 15;
		stamina = accuStamina = boxersStats.recovery[slot] * 100;
		loaded = true;
		if(isBlue){
			fightPause = true;
			rest = restTime;
			GUIhealth.multiFlash("Round 1", "Ready", 50);
		}
	}
	
	public virtual void Update () {
		if(fightOver){
			if(isBlue && Input.GetKeyUp("return")){
				if(gameMode.game == gameMode.career)
					Application.LoadLevel("career");
				else if(gameMode.game == gameMode.tournament)
					Application.LoadLevel("standings");
				else
					Application.LoadLevel("main_menu");
			}
			return;
		}
		accuStamina = System.Math.Min(stamina, accuStamina + boxersStats.recovery[slot] * 5 * Time.deltaTime);
		if((isBlue ? this : opp).fightPause){
			// the blue boxer ends the rest before each round
			if(isBlue){
				rest -= Time.deltaTime;
				if(rest <= 0){
					fightPause = false;
					GUIhealth.flash("FIGHT!", 50);
				}
			}
			return;
		}
		nextPunch -= Time.deltaTime;
		if(nextPunch > 0 || (user && !Input.GetKey("space")))
			return;
		nextPunch = 100 / boxersStats.speed[slot];
		// the CPU takes about a third of its chances
		if(user || Random.Range(0, 3) == 0)
			punch();
	}
	
	void punch(){
		float fresh = accuStamina / stamina;
		accuStamina = System.Math.Max(0, accuStamina - punchCost);
		// lands as often as this boxer's speed against both speeds
		if(Random.Range(0f, boxersStats.speed[slot] + boxersStats.speed[opp.slot]) >= boxersStats.speed[slot])
			return;
		// a tired boxer hits down to half as hard
		float damage = boxersStats.power[slot] * (1 + fresh) / 4;
		scoring += damage;
		opp.accuDamage -= damage;
		if(opp.accuDamage <= 0){
			opp.accuDamage = 0;
			opp.KO = true;
			opp.endFight();
		}
	}
	
	/// <summary>
	/// Round's end: scoring starts again, and the blue boxer ends GUIhealth's pause after a rest.
	/// </summary>
	public virtual void reset(){
		scoring = 0;
		rest = restTime;
	}
	
	/// <summary>
	/// Called on the boxer that lost (on blue for a draw, with draw set on both): ends the fight and
	/// hands the result to the game mode.
	/// </summary>
	public virtual void endFight(){
		if(fightOver)
			return;
		fightOver = true;
		opp.fightOver = true;
		opp.celebrate = !draw;
		gameMode.celebration = true;
		((bell)GameObject.FindWithTag("bell").GetComponent("bell")).endBell();
		bool won = !isBlue && !draw;// the blue boxer won
		// a draw lets red go on
		int winner = isBlue ? gameMode.cpuChar : gameMode.playerChar;
		int loser = isBlue ? gameMode.playerChar : gameMode.cpuChar;
		string outcome;
		if(draw)
			outcome = "DRAW";
		else if((isBlue ? this : opp).user)
			outcome = won ? "YOU WIN" : "YOU LOSE";
		else
			outcome = boxersStats.names[winner] + " WINS";
		GUIhealth.Show((KO ? "KO!  " : "") + outcome);
		if(gameMode.game == gameMode.career){
			career.lastFight = won;
			career.lastDraw = draw;
			career.updateCareer(won, won && KO);
		}
		else if(gameMode.game == gameMode.tournament)
			tournament.advance(winner, loser);
	}
}

/*
 * Each instance stands for one selectable boxer, given by index. Hovering lights its texture and
 * may show a stat panel, and a click records the choice according to gameMode.game. Quick play
 * takes two clicks: the first sets playerChar and gameMode.second, and the next sets cpuChar and
 * starts the fight. Tournament and career take one click and build brackets or a ranking first.
 */
using UnityEngine;

public class charselect : MonoBehaviour {
	public Texture2D Lit;
	public Texture2D Unlit;
	public int index =0;
	public bool guiOn =false;
	
	public GUIStyle damageBar;
	public GUIStyle healthBar;
	public GUIStyle staminaBar;
	public GUIStyle speedBar;
	
	public GUIStyle mstyle;
	public GUIStyle exitStyle;
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetKeyUp("escape"))
			 Application.LoadLevel("main_menu");
	}
	public virtual void OnMouseEnter(){
			guiTexture.texture = Lit;
			// The hover panel stays off in career mode, so career picks show no stats.
			if(gameMode.game != gameMode.career)
				guiOn = true;
	}
	public virtual void OnMouseExit(){
			guiTexture.texture = Unlit;
			guiOn = false;
	}
	public virtual void OnMouseUp(){
		if(gameMode.game == gameMode.quick){
			if(gameMode.second ){
				gameMode.cpuChar = index;
				 Application.LoadLevel("test ready");
			}
			else{
				gameMode.playerChar = index;
				gameMode.second = true;
			}
		}
		else if(gameMode.game ==gameMode.tournament){
			gameMode.playerChar = index;
			tournament.generate_brackets();
				Application.LoadLevel("standings");
		}
		else if(gameMode.game == gameMode.career){
			gameMode.playerChar = index;
				career.generate_ranking();
				Application.LoadLevel("career");
		}
	}
	
	public virtual void  OnGUI (){
		 // Only the instance with index 0 draws the exit button, so it appears once even though
		 // every boxer runs OnGUI.
		 if(index ==0)
		 if(GUI.Button(new Rect(550,385,45,45),string.Empty,exitStyle)){
				Application.LoadLevel("main_menu");
			}
		// The left panel shows the hovered boxer while the player is being picked. After the first
		// quick-play click, it keeps showing the chosen player through the instance whose index
		// matches playerChar. Bars are as wide as the stat value.
		if((guiOn && !gameMode.second ) || (index == gameMode.playerChar && gameMode.second)){
			GUI.Label(new Rect(10,315,200,200),boxersStats.names[index],mstyle);
			
			GUI.Label(new Rect(10,335,200,200),"HEALTH",mstyle);
			GUI.Box(new Rect(10,350,boxersStats.chin[index],10)," ",healthBar);
			
			GUI.Label(new Rect(10,360,200,200),"STAMINA",mstyle);
			GUI.Box(new Rect(10,375,boxersStats.recovery[index],10)," ",staminaBar);
			
			GUI.Label(new Rect(10,385,200,200),"DAMAGE",mstyle);
			GUI.Box(new Rect(10,400,boxersStats.power[index],10)," ",damageBar);
			
			GUI.Label(new Rect(10,410,200,200),"SPEED",mstyle);
			GUI.Box(new Rect(10,425,boxersStats.speed[index],10)," ",speedBar);
		}
		 // The right panel shows the hovered boxer while the CPU opponent is being picked.
		 if(guiOn && gameMode.second){
			GUI.Label(new Rect(430,315,200,200),boxersStats.names[index],mstyle);
			
			GUI.Label(new Rect(430,335,200,200),"HEALTH",mstyle);
			GUI.Box(new Rect(430,350,boxersStats.chin[index],10)," ",healthBar);
			
			GUI.Label(new Rect(430,360,200,200),"STAMINA",mstyle);
			GUI.Box(new Rect(430,375,boxersStats.recovery[index],10)," ",staminaBar);
			
			GUI.Label(new Rect(430,385,200,200),"DAMAGE",mstyle);
			GUI.Box(new Rect(430,400,boxersStats.power[index],10)," ",damageBar);
			
			GUI.Label(new Rect(430,410,200,200),"SPEED",mstyle);
			GUI.Box(new Rect(430,425,boxersStats.speed[index],10)," ",speedBar);
	}
} 
}

/*
 * Each instance drives one main menu item, picked by the is* flags. Hover swaps the lit texture,
 * and a click sets gameMode.game and resets that mode's state before loading a scene. The
 * isAchievement instance also starts music, loads stats and runs TestPiracy. It draws scrolling
 * credits, a sound toggle and a logo button as well.
 */
using UnityEngine;
public class mainMenu : MonoBehaviour {
	
	public Texture2D Lit;
	public Texture2D Unlit;
	
	public bool isQuickPlay;
	public bool isCareer;
	public bool isTournament;
	public bool isAchievement;
	public bool isOptions;
	
	public float x =600;
	public GUIStyle soundOn;
	public GUIStyle soundOff;
	public GUIStyle LOGO;
	
	public virtual void Start () {
		if(isAchievement){// acheivements menu init
			gameMode.celebration = false;
			musichandle.musicOn();
			// LoadGame is skipped once career.started is set, which careerScreen.Start does.
			if(!career.started)
				boxersStats.LoadGame();
			boxersStats.initStats();
			TestPiracy();
			}

	}
	
	public virtual void OnGUI(){
		if(isAchievement){
			// x falls by 20 * deltaTime on each OnGUI call and wraps from below -800 back to 600,
			// looping the credits line.
			if(x <-800)
				x =600;
			x -= 20 * Time.deltaTime;
			if(gameMode.sound){
				if(GUI.Button(new Rect(575,425,25,25),string.Empty,soundOn))
					gameMode.sound = false;
			}
			else{
				if(GUI.Button(new Rect(575,425,17,25),string.Empty,soundOff))
					gameMode.sound = true;
			}
			GUI.Label(new Rect(x,2,800,100),"Developed by Sample Developer (www.samplestudio.example).                      Music by Kevin mcLeod (www.incompetech.com).");
			if(GUI.Button(new Rect(350,380,230,60),string.Empty,LOGO))
				Application.OpenURL("http://www.samplestudio.example/");
		}
	}
	
	public virtual void OnMouseEnter(){
			guiTexture.texture = Lit;
	}
	
	public virtual void OnMouseExit(){
			guiTexture.texture = Unlit;
	}
	
	public virtual void OnMouseUp(){
		if(isQuickPlay){
			// Clearing second makes the next character click set the player rather than the CPU.
			gameMode.second = false;
			gameMode.game = gameMode.quick;
			 Application.LoadLevel("character_select");
		}
		else if(isTournament){
			tournament.stage =0;
			tournament.inited =false;
			gameMode.game = gameMode.tournament;
			Application.LoadLevel("character_select");
		}
		else if(isCareer){
			gameMode.game = gameMode.career;
			// A career in progress skips character select; otherwise rank and inited are cleared
			// for a new career.
			if(!career.started){
				career.myRank =0;
				career.inited = false;
				Application.LoadLevel("character_select");
			}
			else
				Application.LoadLevel("career");
		}
		else if(isAchievement){
			Application.LoadLevel("achievements");
		}
		else if(isOptions){
			Application.OpenURL("http://www.samplestudio.example/");
		}
	}
	public virtual void TestPiracy(){
	// This check runs only in web player builds. If the loaded file name or the page address
	// differs from the expected values, the studio page opens; otherwise a page script checks the
	// host.
	if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer  ){
		if(Application.srcValue != "bsal.unity3d"){
			Application.OpenURL("http://www.samplestudio.example");
		}
		if( (Application.absoluteURL.IndexOf("http://www.samplestudio.example") != 0) && (Application.absoluteURL.IndexOf("http://samplestudio.example") != 0) )
			Application.OpenURL("http://www.samplestudio.example");
		else
			Application.ExternalEval(   "if(   "+ 
										   "document.location.host != http://www.samplestudio.example'" +
										   " && document.location.host != 'http://samplestudio.example'" +
										   " && document.location.host != 'samplestudio.example'"+
										   "&& document.location.host != 'localhost'){ document.location='http://www.samplestudio.example'; }");
	}	
	} 
}

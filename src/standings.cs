using UnityEngine;

/// <summary>
/// One overlay per character id; each reads the shared static tournament state, so tournament.Init
/// and generate_brackets must run before Start.
/// </summary>
[System.Serializable]
public class standings : MonoBehaviour {
// script for the standings: win/loss overlay.
	
	// some variables to keep track of...
	public	int id; // character id shown by this overlay
	
	public	Texture mtexture; // canvas images
	public	Texture texturedry;
	public  GUIStyle soundOn;
	public  GUIStyle soundOff;
	public  GUIStyle exitStyle;
	public  GUIStyle cont;
	

	public void Start () {
	  gameMode.celebration = false;
	  transform.position = new Vector3(0,0,1); // render in front!
	  // tournPos[id] holds the latest board slot, first the bracket slot, then each advance slot.
	  guiTexture.pixelInset =  tournament.tournPos[id]; // draw at bracket coords
	  
	  if(tournament.inComp[id] == true){ // set image
	   guiTexture.texture = mtexture; // "win"
	  }
	  else{
	  	guiTexture.texture = texturedry; // "loss"
	  }
	}
	

	public void Update () {
	// main menu/next match reroute based on tournament status
	if(Input.GetKeyUp("return") == true){
		// Stage reaches 8 only after the final's advance call, so Return goes to the menu only
		// once the champion is set.
		if(tournament.stage == 8){ // no matches left...
		Application.LoadLevel("main_menu");
		}
		else{ // start the next match
		Application.LoadLevel("test ready");
		}
	}
	  if(Input.GetKeyUp("escape") == true){
		Application.LoadLevel("main_menu");
	}
	}
	
	// buttons and their targets
	public void OnGUI () {
		
	// Only the overlay with id 0 draws the buttons, so several overlays on screen do not stack
	// duplicate buttons.
	if(id == 0){
    if(GUI.Button(new Rect(250,400,45,45),"", exitStyle)){
      Application.LoadLevel("main_menu");
	}
	if(tournament.stage < 8){
	if(GUI.Button(new Rect(300,400,45,45),"", cont)){
	  Application.LoadLevel("test ready");
	}
	}
	   if(gameMode.sound){
      if(GUI.Button(new Rect(575,425,25,25),"", soundOn)){ // mute
	     gameMode.sound = false;
	}
	   }
	else{
	  if(GUI.Button(new Rect(575,425,17,25),"", soundOff)){ // unmute
	    gameMode.sound = true;
	 }
	}
	 }
	
	}
	
}

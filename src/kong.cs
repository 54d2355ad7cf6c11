using UnityEngine;

/// <summary>
/// Portal bridge. The GameObject must be named KongregateAPI because the page's SendMessage targets
/// that name.
/// </summary>
public class kong: MonoBehaviour {
	
	// Important: You have to set KongregateAPI as the name for this GameObject
	
	
	// isKongregate tells you if the API has finished loading or not. This
	// is useful for debugging your game in the Unity editor, since you
	// can change this to true or false to test both your game's behavior
	// when running on Kongregate and when running outside of it.
	
	public  bool isKongregate = false;
	
	// These are the username and userId of the user playing your game. If
	// there is no user logged in, then they will be "Guest" and 0.
	
	static public string username = "Guest";
	
	public  int userId = 0;
	
	// This will be the correct game auth token for the user playing your
	// game, as long as they're playing on kongregate. You can use this
	// to verify scores or purchases, via the server-side API.
	
	public  string gameAuthToken = "";
	
	// This method gets called when the Kongregate API finishes loading.
	// Once it's done, we add an event listener for when the user logs in.
	
	public virtual void  OnKongregateAPILoaded ( object userInfoString ){
	    isKongregate = true;
		
		// Retrive our current user's information
		string[] userInfoParams = userInfoString.ToString().Split("|"[0]);
	    userId = int.Parse( userInfoParams[0] );
	    username = userInfoParams[1];
	    gameAuthToken = userInfoParams[2];
	    
	    // Add an event listener for 'login'. Whenever the user logs
	    // in, we OnKongregateUserSignedIn will get called with the new user's info.
	    Application.ExternalEval("kongregate.services.addEventListener('login', function(){" + 
	      "var services = kongregate.services;"+
	      "var params=[services.getUserId(), services.getUsername(), services.getGameAuthToken()].join('|');" +
	      "kongregateUnitySupport.getUnityObject().SendMessage('KongregateAPI', 'OnKongregateUserSignedIn', params);" +
	      "});");
	}
	
	public virtual void  OnKongregateUserSignedIn ( object userInfoString ){
	    string[] userInfoParams = userInfoString.ToString().Split("|"[0]);
	    userId = int.Parse( userInfoParams[0] );
	    username = userInfoParams[1];
	    gameAuthToken = userInfoParams[2];
	}
	
	// This function submits a particular statistic
	
	static public void  SubmitStat ( string statistic , int value ){
	    // Sent to the page's JS, so it does nothing outside a page hosting the portal API.
	    Application.ExternalCall("kongregate.stats.submit", statistic, value);
	}

	// Awake gets called before all the objects are loaded, so it's
	// the best place to set up our API. Start doesn't get called right away,
	// so it'll be too late.
	
	public virtual void  Awake (){
	    // Make sure this object doesn't get destroyed when a new scene loads
	    DontDestroyOnLoad(this);
		
		// Load the KongregateAPI using one of Kongregate's helper files
	    Application.ExternalEval(
	        "if(typeof(kongregateUnitySupport) != 'undefined'){" +
	        " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');" +
	        "}");
	}
}

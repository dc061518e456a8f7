/*
 * Runs Facebook login and then fetches the user's profile into static fields that other code
 * reads. Awake starts or reuses the SDK, and Login asks for read permissions. Once the SDK reports
 * a logged-in user, AuthCallback records the user id and fires four Graph API requests: name,
 * picture, first name and last name. Each reply lands in its own callback, which stores the value,
 * sets its completion flag and calls checkIfAllCallbackCompleted. Only when all four flags are set
 * is allCallBackCompleted raised and, unless callerScreen is "menu", Leaderboard is handed the
 * user id.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;
using System.Collections.Generic;

public class FBManager : MonoBehaviour {

	public static bool isLoggedInFB = false;
	public static string uniqueToken;
	public static string fullName;
	public static string gender;
	public static int genderId;
	public static Texture2D tex;
	public static string firstName;
	public static string lastName;

	public static bool allCallBackCompleted;
	bool isNameCallBackCompleted;
	bool isGenderCallBackCompleted;
	bool isPictureCallBackCompleted;
	bool isFirstNameCallBackCompleted;
	bool isLastNameCallBackCompleted;

	public string callerScreen =string.Empty;

	/// <summary>
	/// Set only in Start, so it stays null until the first Start has run.
	/// </summary>
	public static FBManager Instance { get; set; }

	public void Start(){
	
		Instance = this;
		isLoggedInFB = false;
		callerScreen = string.Empty;

	}

	private void Awake()
	{
		// Check what Facebook is telling us, and then proceed.
		if (!FB.IsInitialized)
		{
			// Initialize the Facebook SDK
			FB.Init(InitCallback, OnHideUnity);
		}
		else
		{
			// Already initialized, signal an app activation App Event
			FB.ActivateApp();
		}
	}

	// When this is called, the SDK is done with the initialization.
	private void InitCallback()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
		else
		{
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

	/// <summary>
	/// Passed to FB.Init; setting Time.timeScale to 0 freezes time-scaled updates while Facebook UI
	/// covers the game, and 1 restores normal speed.
	/// </summary>
	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// Pause the game - we will need to hide
			Time.timeScale = 0;
		}
		else
		{
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}
	
	public void Login() {
		// Clearing the flags first means a new login waits for a fresh set of replies rather than
		// finishing on flags left from a previous run.
		allCallBackCompleted =false;

		isNameCallBackCompleted = false; 
		isGenderCallBackCompleted =false;
		isPictureCallBackCompleted =false;
		isFirstNameCallBackCompleted=false;
		isLastNameCallBackCompleted=false;

		List<string> permissions = new List<string> ();
		permissions.Add ("public_profile");
		permissions.Add ("email");
		permissions.Add (string.Empty);

		// Once isLoggedInFB is true, further calls send nothing until Start clears it.
		if (!isLoggedInFB) {
			FB.LogInWithReadPermissions (permissions, AuthCallback);
		}
	}
	
	private void AuthCallback (ILoginResult result) {

		// isLoggedInFB keeps the same login from being handled twice; the four Graph requests are
		// asynchronous and their callbacks can arrive in any order.
		if (!isLoggedInFB && FB.IsLoggedIn) {
				AccessToken aToken = AccessToken.CurrentAccessToken;
				uniqueToken = aToken.UserId + "";
				isLoggedInFB =true;
				FB.API ("me?fields=name", HttpMethod.GET, NameCallBack, null);
				FB.API ("me/picture?width=180&height=205", HttpMethod.GET, PictureCallBack,null);
				FB.API ("me?fields=first_name", HttpMethod.GET, FirstNameCallBack,null);
				FB.API ("me?fields=last_name", HttpMethod.GET, LastNameCallBack,null);
			}else{
			Debug.Log ("User cancelled login");
			}

			if (result.Error == null) {		
			Debug.Log ("FB has logged in");
			} else {
				Debug.Log ("Error during login - " + result.Error);
			}

	}

	void NameCallBack(IGraphResult result) {
		fullName = parseJsonForValue(result);
		isNameCallBackCompleted = true;
		checkIfAllCallbackCompleted ();
	}

	void GenderCallBack(IGraphResult result) {
		gender = parseJsonForValue(result);
		if(gender == "male"){
			genderId = 1;
		}else if(gender == "female"){
			genderId =0;
		}
		isGenderCallBackCompleted = true;	
		checkIfAllCallbackCompleted ();
	}

	void PictureCallBack(IGraphResult result) {
		FBManager.tex = result.Texture;
		isPictureCallBackCompleted = true;
		checkIfAllCallbackCompleted ();
	}

	/// <summary>
	/// Reads the value of the first JSON field. For {"first_name":"Sam","id":"42"}, the text before
	/// the first comma is {"first_name":"Sam" and the part after its first colon is "Sam"; removing
	/// the quotes gives Sam. A reply with no comma yields an empty string.
	/// </summary>
	string parseJsonForValue(IGraphResult result){
		string needle = string.Empty; 
		if (result.RawResult.Contains (",")) {
			needle = result.RawResult.Split(new char[] { ',' })[0].Split(new char[] { ':' })[1].Replace("\"", string.Empty).Trim();

		}
		return needle;	
	}

	void checkIfAllCallbackCompleted(){
		if (isNameCallBackCompleted && isPictureCallBackCompleted && isFirstNameCallBackCompleted && isLastNameCallBackCompleted) {
			allCallBackCompleted = true;
			Debug.Log("FBManager.uniqueToken - "+uniqueToken);
			if(callerScreen == "menu"){
			}else{
				Leaderboard.Instance.facebookLoginCompleteAction (uniqueToken);
			}
			callerScreen = string.Empty;
		}
	}

	void FirstNameCallBack(IGraphResult result) {
		firstName = parseJsonForValue(result);
		isFirstNameCallBackCompleted = true;
		checkIfAllCallbackCompleted ();
	}

	void LastNameCallBack(IGraphResult result) {
		lastName = parseJsonForValue(result);
		isLastNameCallBackCompleted = true;
		checkIfAllCallbackCompleted ();
	}
}

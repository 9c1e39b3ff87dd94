using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements; //enables unity ads

public class GameControllerScript : MonoBehaviour {

	/// <summary>
	/// These statics are shared by every instance and keep their values across scene loads.
	/// </summary>
	public static int bank; //how much credit they won
	/// <summary>
	/// State names are compared as exact strings in Update and ShowCredits, so a misspelled state
	/// silently matches nothing.
	/// </summary>
	public static string gameState = "StartScreen";
	public static int plays = 20;
	public static int trailPosition;
	public static int trail1; //holding the trail positional values...
	public static int trail2;
	public static int trail3;
	public static int nudges;
	public static bool featureTrailStarted;
	public static int steps = 1;
	public static float jackpotAnimTimer;
	public static float jackpotTimer;
	public static bool jackpotRepeat;
	public static bool shockwaveRepeat;
	public static bool thunderstormRepeat;
	public static bool winSeriesRepeat;

	public static int highScore;
	public static int gamesPlayed;
	public static int totalJackpots;

	public int appOpens;

	public GameObject PlaysText; //the Text object in the Unity project
	private Text playsText; //the text we will be modifying on screen
	public GameObject BankText;
	private Text bankText;
	public GameObject CreditsCanvas;
	private Canvas creditsCanvas;
	public GameObject InstructionsCanvas;
	private Canvas instructionsCanvas;
	public GameObject GameOverCanvas;
	private Canvas gameOverCanvas;
	public ReelControllerScript reelController;
	public GoogleAnalyticsV3 googleAnalytics;
	public GameObject MoreGamesCanvas;
	private Canvas moreGamesCanvas;


	// Use this for initialization
	void Start () {

		// Every Inspector reference must be assigned, or this lookup throws before anything else
		// starts.
		playsText = PlaysText.GetComponent<Text> (); //switch the objects in for data we want to change as the game goes on
		bankText = BankText.GetComponent <Text> (); 
		creditsCanvas = CreditsCanvas.GetComponent <Canvas> ();
		instructionsCanvas = InstructionsCanvas.GetComponent <Canvas> ();
		gameOverCanvas = GameOverCanvas.GetComponent <Canvas> ();
		moreGamesCanvas = MoreGamesCanvas.GetComponent <Canvas> ();

		googleAnalytics.StartSession ();
		// Loading has to come before the increment so the saved count carries over. On a first run
		// it starts at 0, so this open becomes 1.
		LoadGame ();

		appOpens++;
		PlayerPrefs.SetInt ("AppOpens", appOpens);
		// Shown once on the third open, then on every twentieth (20, 40, ...). 3 is never a
		// multiple of 20, so at most one call fires.
		if (appOpens == 3){
			ShowMoreGames ();
		}
		if (appOpens % 20 == 0){
			ShowMoreGames ();
		}
	}

	//Things that we want to happen every step of our game go here, should be very rarely used
	void Update () {

		if (gameState == "JackpotAnim") {
			jackpotAnimTimer += Time.deltaTime; //a timer for anything we want to delay for animations
			// Wraps every half second, cycling from 0 to just over 0.5 to drive repeating
			// animation steps.
			if (jackpotAnimTimer > 0.5) {
				jackpotAnimTimer = 0;
			}
			// Total time spent in JackpotAnim, unlike the wrapping timer above.
			jackpotTimer += Time.deltaTime;
		} else {
			// Leaving JackpotAnim resets the total, so the next jackpot is timed from zero.
			jackpotTimer = 0;
		}

		// Rewritten every frame, so other scripts can change plays and bank directly without
		// refreshing the text.
		playsText.text = "PLAYS " + plays; //update the play count
		bankText.text = "BANK £" + bank; //update the bank

	}

	public void RateMyApp(){
		Application.OpenURL ("market://details?id=com.example.thunderstorm"); //link to the apps Google Play page
		reelController.HideRateMyApp ();
	}

	public void SylaTiaGamesLink(){
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID"); //link to the developer's Google Play page
	}

	public void Thunderstorm2(){
		Application.OpenURL ("market://details?id=com.example.thunderstorm2"); //link to the apps Google Play page
	}

	public void PrivacyPolicy(){
		Application.OpenURL ("http://games.example/thunderstorm_privacy_policy/"); //link to the privacy policy page

	}

	public void ShowCredits(){
		// A request made in any other state is ignored.
		if (gameState == "StartScreen" || gameState == "GameOver" || gameState == "Idle" || gameState == "IdleHold") {
			creditsCanvas.enabled = true; //show the credits canvas if game isn't running
		}
	}

	public void HideCredits(){
		creditsCanvas.enabled = false; //hide the credits canvas (button being pushed from canvas to hide itself)
	}

	public void ShowInstructions(){
		instructionsCanvas.enabled = true;
	}

	public void HideInstructions(){
		instructionsCanvas.enabled = false;
	}

	public void ShowGameOverCanvas(){
		gameOverCanvas.enabled = true;
	}

	public void HideGameOverCanvas (){
		gameOverCanvas.enabled = false;
	}

	public void ShowUnityAd(){
	}

	public void GAsendGameCompleteData(){
		googleAnalytics.LogEvent("Game", "Stat", "End Bank", bank); //log how much the player ended with
		googleAnalytics.LogEvent("Game", "Stat", "Total Games PLayed", gamesPlayed); //log how many games the player has played
		googleAnalytics.LogEvent("Game", "Stat", "Game Finished", 1); //log how many times the game has been played
	}

	public void GAsendHighScore(){
		googleAnalytics.LogEvent("Game", "Stat", "High Score Set", highScore); //log if and when player achieves new high scores
	}

	public void GAsendJackpot(){
		googleAnalytics.LogEvent("Game", "Stat", "Jackpot Won", 1); //log how many times a player won a jackpot
	}

	public void GAsendThunderstorm(){
		googleAnalytics.LogEvent("Game", "Stat", "Thunderstorm Feature Started", 1); //log when a player activates the features
	}

	public void GAsendGameStarted(){
		googleAnalytics.LogEvent("Game", "Stat", "Game Started", 1); //log every running game
	}

	public void LoadGame() {
		if (PlayerPrefs.HasKey("AppOpens")){
			appOpens = PlayerPrefs.GetInt("AppOpens"); //if the previous values have been saved, we can load them instead!
		}
		else{
			appOpens = 0;
		}
	}

	public void ShowMoreGames(){
		moreGamesCanvas.enabled = true; //show the more games canvas
	}

	public void HideMoreGames(){
		moreGamesCanvas.enabled = false;
	}

}

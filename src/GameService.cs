/*
 * Connects to Google Play Games and reports achievements and leaderboard scores through Unity's
 * Social API. Start activates the Play Games platform and, on the Home scene, signs the player in.
 * Each report and UI call afterwards checks Social.localUser.authenticated and does nothing when
 * signed out, so nothing is queued for later.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameService : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Activation makes Social.Active the Play Games platform, which the cast in openRanking
        // depends on.
        GooglePlayGames.PlayGamesPlatform.Activate ();

		if (Application.loadedLevelName == "Home") {
			connectGPSG ();
		}
	}

	public void connectGPSG()
	{
		// The sign-in result is only logged; a failure leaves the authenticated checks below
		// false.
		Social.localUser.Authenticate ((bool success) => {
			if (success){ 
				Debug.Log("Connect");
			}
			else{
				Debug.Log("Dont Connect");
			}
		});
	}

	//verify conect and open achievements list
	public void openAchievements()
	{
		SoundManager.instance.playButton ();

		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		}

	}

    //releas achievement for Facebook 
	public void achievementFacebook(){
		releaseAchievements ("ACHIEVEMENT_ID_FACEBOOK");
	}

	public void releaseAchievements(string idAchievement)
	{
		if (Social.localUser.authenticated) {
			// A progress of 100.0 unlocks the achievement outright; the callback only logs the
			// outcome.
			Social.ReportProgress (idAchievement, 100.0, (bool success) => {
				if (success) {
					Debug.Log ("Achievemente "+idAchievement + " unlocked");
				} else {
					Debug.Log ("Achievemente "+idAchievement + " dont unlocked");
				}
			});
		}
	}

	public void verifyAchievements()
	{
		// Counters and win flags are written by MainGame; unset keys read as 0, which unlocks
		// nothing.
		int PlaysCasual = PlayerPrefs.GetInt ("PlaysCasual");
		int PlaysChallenge = PlayerPrefs.GetInt ("PlaysChallenge");

		int WinEasy = PlayerPrefs.GetInt ("WinEasy");
		int WinMedium = PlayerPrefs.GetInt ("WinMedium");
		int WinHard = PlayerPrefs.GetInt ("WinHard");
		int WinImpossible = PlayerPrefs.GetInt ("WinImpossible");

        //play os casual matches
        if (PlaysCasual >= 10)
        {
            // Thresholds are cumulative and re-reported on each call: with 55 casual plays both
            // the 10 and 50 achievements are reported every time.
            releaseAchievements("ACHIEVEMENT_ID_CASUAL_10");
        }
        if (PlaysCasual >= 50)
        {
            releaseAchievements("ACHIEVEMENT_ID_CASUAL_50");
        }
        if (PlaysCasual >= 100)
        {
            releaseAchievements("ACHIEVEMENT_ID_CASUAL_100");
        }

        //play os challenge matches
        if (PlaysChallenge >= 1) {
            releaseAchievements("ACHIEVEMENT_ID_CHALLENGE_1");
		}
		if (PlaysChallenge >= 10) {
			releaseAchievements("ACHIEVEMENT_ID_CHALLENGE_10");
		}
		if (PlaysChallenge >= 50) {
			releaseAchievements("ACHIEVEMENT_ID_CHALLENGE_50");
		}
		if (PlaysChallenge >= 100) {
			releaseAchievements("ACHIEVEMENT_ID_CHALLENGE_100");
		}
        
        //win dos levels easy
        if (WinEasy == 1) {
			releaseAchievements("ACHIEVEMENT_ID_WIN_EASY");
		}
		//win dos levels medium
		if (WinMedium == 1) {
			releaseAchievements("ACHIEVEMENT_ID_WIN_MEDIUM");
		}
		//win dos levels hard
		if (WinHard == 1) {
			releaseAchievements("ACHIEVEMENT_ID_WIN_HARD");
		}
		//win dos levels impossible
		if (WinImpossible == 1) {
			releaseAchievements("ACHIEVEMENT_ID_WIN_IMPOSSIBLE");
		}
	}

	public void submitScore(int score){
		if (Social.localUser.authenticated) {
			// MainGame only calls this when a challenge score beats the stored record.
			Social.ReportScore (score, "LEADERBOARD_ID_CHALLENGE", (bool success) => {
				if (success) {
					Debug.Log ("Score sent");
				} else {
					Debug.Log ("Score dont sent");
				}
			});
		}
	}

	public void openRanking()
	{
		SoundManager.instance.playButton ();

		if (Social.localUser.authenticated) {
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_CHALLENGE");
		}
	}

	void Update () {
	}
}

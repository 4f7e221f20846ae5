// Stand-in for the Google Play Games plugin's platform and sign-in: the local player signs in at once,
// and achievements and the leaderboard are kept in memory for this run and printed when shown.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesLocalUser : ILocalUser {
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			Engine.Print ("signed in");
			callback (true);
		}

		public class PlayerStats {
		}
	}

	public class PlayGamesPlatform : ISocialPlatform {
		PlayGamesLocalUser user = new PlayGamesLocalUser ();
		// achievement → progress
		Dictionary<string, double> achievements = new Dictionary<string, double> ();
		// leaderboard → best score
		Dictionary<string, long> scores = new Dictionary<string, long> ();

		// Makes Social forward here; the same platform stays active for the rest of the run.
		public static void Activate () {
			if (!(Social.Active is PlayGamesPlatform)) {
				Social.Active = new PlayGamesPlatform ();
			}
		}

		public ILocalUser localUser {
			get { return user; }
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			achievements[achievementID] = progress;
			Engine.Print ("achievement " + achievementID + ": " + progress);
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			long best;
			if (!scores.TryGetValue (board, out best) || score > best) {
				scores[board] = score;
			}
			Engine.Print ("leaderboard " + board + ": score " + score);
			callback (true);
		}

		public void ShowAchievementsUI () {
			Engine.Print ("achievements:");
			foreach (KeyValuePair<string, double> achievement in achievements) {
				Engine.Print ("  " + achievement.Key + " " + achievement.Value);
			}
		}

		public void ShowLeaderboardUI (string board) {
			long best;
			Engine.Print ("leaderboard " + board + ": best " + (scores.TryGetValue (board, out best) ? best.ToString () : "none"));
		}
	}
}

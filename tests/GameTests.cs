/*
 * Plays the game end to end through Host and reads back every screen it prints, with Engine.output
 * pointed at a StringWriter. Start resets the game and Do feeds it typed lines; each returns
 * everything printed since the previous read, so an assertion sees only the output of its own
 * lines. Helpers cut the newest screen into board cells and work out the cheapest path from the
 * first cell to the last; Win clicks that path and then checks it. Prefs go to a temporary file
 * only in tests that need them to survive a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Each test plays as a player would: typed lines through the example, read from what it prints.
public class GameTests {

	StringWriter output = new StringWriter ();

	/// <summary>
	/// A null prefs file gives an empty store kept in memory, so no saved state carries over
	/// between tests.
	/// </summary>
	string Start (string prefsFile = null) {
		output = new StringWriter ();
		Engine.output = output;
		Host.Start (prefsFile);
		return Take ();
	}

	string Do (params string[] lines) {
		foreach (string line in lines) {
			Host.Do (line);
		}
		return Take ();
	}

	/// <summary>
	/// Clearing the builder after reading means the next call returns only what was printed since
	/// this one.
	/// </summary>
	string Take () {
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	/// <summary>
	/// The newest clock line; Last throws if no Timer line was printed.
	/// </summary>
	static string Timer (string printed) {
		return Regex.Matches (printed, "Timer: .*").Last ().Value;
	}

	/// <summary>
	/// Cuts from the newest "== " header, which is the latest screen; Substring throws if no screen
	/// was printed.
	/// </summary>
	static string Last (string printed) {
		return printed.Substring (printed.LastIndexOf ("== "));
	}

	// The cells of the last board printed, as "number(sprite)*".
	static string[] Cells (string printed) {
		// Board rows follow the header and start with a digit, and the first other line ends the
		// board, so a scene with no board gives none. Show pads each cell to 12 characters, so
		// splitting on spaces gives one token per cell, such as "7(left)*".
		return Last (printed).Split ('\n').Skip (1).TakeWhile (row => row.Length > 0 && char.IsDigit (row[0]))
			.SelectMany (row => row.Split (' ', StringSplitOptions.RemoveEmptyEntries)).ToArray ();
	}

	// The path with the smallest sum from the first cell to the last, read off the board as a player would.
	static List<int> BestPath (string printed, out int sum) {
		// Keeps only the leading number, dropping any sprite name and star.
		int[] cells = Cells (printed).Select (cell => int.Parse (Regex.Match (cell, @"^\d+").Value)).ToArray ();
		// The board is square: 9 cells give n = 3.
		int n = (int)Math.Sqrt (cells.Length);
		// Half of int.MaxValue stands for unreached and leaves room to add a cell's number without
		// overflow.
		int[] cost = Enumerable.Repeat (int.MaxValue / 2, cells.Length).ToArray ();
		int[] from = new int[cells.Length];
		cost[0] = 0;
		// Relaxes every move once per pass. A shortest path visits each cell at most once, so
		// cells.Length passes are enough because numbers are never negative.
		for (int pass = 0; pass < cells.Length; pass++) {
			for (int i = 0; i < cells.Length; i++) {
				foreach (int j in new[] { i - 1, i + 1, i - n, i + n }) {
					// The row or column test drops i ± 1 when it wraps to another row. With n = 3,
					// cells 2 and 3 differ in both row and column, so 2 to 3 is not a move.
					if (j >= 0 && j < cells.Length && (j / n == i / n || j % n == i % n) && cost[i] + cells[j] < cost[j]) {
						cost[j] = cost[i] + cells[j];
						from[j] = i;
					}
				}
			}
		}
		sum = cost[cells.Length - 1];
		List<int> path = new List<int> ();
		// Walks back through from[] and inserts each cell at the front; cell 0 is left out, so the
		// list holds only the cells to click.
		for (int cell = cells.Length - 1; cell != 0; cell = from[cell]) {
			path.Insert (0, cell);
		}
		return path;
	}

	/// <summary>
	/// "wait 0" runs no frame but still prints the screen, so the board is read as it stands.
	/// </summary>
	string Win () {
		int sum;
		return Do (BestPath (Do ("wait 0"), out sum).Select (cell => "_GM clickPiece " + cell).Append ("_GM checkPath").ToArray ());
	}

	/// <summary>
	/// Skipping the tutorial with TutorialLogin and waiting one second for the load lands on Home
	/// without signing in.
	/// </summary>
	string Home (string prefsFile = null) {
		Start (prefsFile);
		return Do ("Tutorial TutorialLogin", "wait 1");
	}

	[Fact]
	public void FirstStartWaitsInTutorialUntilSignInOrSkip () {
		// A fresh path for each run, so no earlier prefs are found.
		string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		Start (prefs);
		Assert.StartsWith ("== Tutorial", Last (Do ("wait 2")));
		string signIn = Do ("Tutorial callGPGS");
		Assert.Contains ("signed in", signIn);
		Assert.StartsWith ("== Home", Last (signIn));
		// Starting again with the same file goes straight to Home, so the sign-in was kept in the
		// prefs.
		Assert.StartsWith ("== Home", Last (Start (prefs)));

		Start ();
		string skip = Do ("Tutorial TutorialLogin");
		Assert.DoesNotContain ("signed in", skip);
		Assert.StartsWith ("== Home", Last (skip));
		File.Delete (prefs);
	}

	[Fact]
	public void SwipesTurnTutorialPages () {
		Start ();
		Assert.Contains ("Page(Clone): x 0.00\nPage(Clone): x 6.00\nPage(Clone): x 12.00\nOkay(Clone): x 12.00", Do ("touch began 100 400", "touch moved 400 400"));
		// With half width 5 × 480 / 800 = 3, screen x 400 is world 2.00 and 300 is world 0.75. The
		// first page therefore follows the finger to -1.25.
		Assert.Contains ("Page(Clone): x -1.25", Do ("touch ended 400 400", "touch began 400 400", "touch moved 300 400"));
		// Released after a short drag, the pages spring back within the second.
		Assert.Contains ("Page(Clone): x 0.00\nPage(Clone): x 6.00", Last (Do ("touch ended 300 400", "wait 1")));
		// A full drag left turns to the second page, and every page and the Okay button shift by
		// -6.
		string turned = Last (Do ("touch began 400 400", "touch moved 100 400", "touch ended 100 400", "wait 1"));
		Assert.Contains ("Indicator Fill(Clone): x 0.00\nPage(Clone): x -6.00\nPage(Clone): x 0.00\nPage(Clone): x 6.00\nOkay(Clone): x 6.00", turned);
	}

	[Fact]
	public void HintFadesInThenOutAndGoes () {
		Start ();
		// Contains matches a prefix of the two-decimal value: "alpha 0.9" accepts 0.90 to 0.99.
		Assert.Contains ("Hint: alpha 1.0", Do ("wait 2"));
		Assert.Contains ("Hint: alpha 0.9", Do ("Hint setPlus False"));
		// No Hint line at all means the object or its renderer has left the scene.
		Assert.DoesNotContain ("Hint", Do ("wait 2"));
	}

	[Fact]
	public void SoundButtonMutesAndTheChoiceIsKept () {
		string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		Home (prefs);
		Assert.Contains ("Button Sound: image no sound", Do ("_GM clickSoundButton"));
		// Leaving the panel plays no sound while muted.
		Assert.DoesNotContain ("sound: SoundManager", Do ("_GM ExitPanel Levels"));
		// Start's first screen already shows Home with the muted icon read back from the file.
		Assert.Contains ("Button Sound: image no sound", Start (prefs));
		Assert.Contains ("Button Sound: image sound", Do ("_GM clickSoundButton"));
		Assert.Contains ("sound: SoundManager", Do ("_GM ExitPanel Levels"));
		File.Delete (prefs);
	}

	[Fact]
	public void MenusSlideToLevelsAndEscapeGoesBackThenQuits () {
		Home ();
		// The slide-out shows at once; "wait 1" outlasts its half second before Levels loads.
		Assert.StartsWith ("== Home\nPanel Home: PanelSlideOut", Last (Do ("_GM ExitPanel Levels")));
		Assert.StartsWith ("== Levels", Last (Do ("wait 1")));
		// Escape goes from Levels back to Home, and Escape on Home quits.
		Assert.StartsWith ("== Home", Last (Do ("key Escape", "wait 1")));
		Assert.Contains ("quit", Do ("key Escape"));
	}

	[Fact]
	public void CasualWrongPathShakesAndBestPathWinsWithARecord () {
		Home ();
		Do ("_GM ExitPanel Levels", "wait 1");
		string[] board = Cells (Do ("_GM ExitPanelCasual Easy", "wait 1"));
		// At first only cells 0, 1 and 3 of the 3 by 3 board can be clicked: the start and its
		// right and lower neighbours.
		Assert.Equal (new[] { "*", "*", "", "*", "", "", "", "", "" }, board.Select (cell => Regex.Replace (cell, @"^\d+", "")));

		int sum;
		List<int> path = BestPath (Do ("wait 0"), out sum);
		// On a 3 by 3 board the cell before the end is 5 or 7, so clicking the other one leaves
		// the best path.
		int last = path[path.Count - 2];
		string wrong = Do (path.Select (cell => "_GM clickPiece " + cell).Append ("_GM clickPiece " + (last == 5 ? 7 : 5)).ToArray ());
		// A "(" means the first path cell now shows a sprite other than the normal one.
		Assert.Contains ("(", Cells (wrong)[path[0]]);
		wrong = Do ("_GM checkPath");
		Assert.Contains ("vibrate", wrong);
		Assert.Contains ("Panel Game: ShakeScreen", wrong);
		// After a wrong check the board reads as it did before any click.
		Assert.Equal (board, Cells (wrong));

		// "wait 2" lets the shake end first; the two outputs are joined so both screens are
		// searched.
		string won = Do ("wait 2") + Win ();
		Assert.Contains ("Panel Congrats: PauseSlideIn", won);
		string best = Regex.Match (won, "My Time: (.*)").Groups[1].Value;
		Assert.Contains ("Best Time: " + best, won);
		Assert.Contains ("Tag New Casual Record: image new record", won);
		Assert.Contains ("achievement ACHIEVEMENT_ID_WIN_EASY: 100", won);

		Do ("_GM CongratsReload Easy", "wait 4");
		string again = Win ();
		Assert.DoesNotContain ("My Time: " + best, again);
		Assert.Contains ("Best Time: " + best, again);
		Assert.DoesNotContain ("Tag New Casual Record", again);
		Assert.StartsWith ("== Home", Last (Do ("_GM CongratsHome", "wait 1")));
	}

	[Fact]
	public void ChallengeCountsDownThroughTheLevelsToGameOverAndTheLeaderboard () {
		Home ();
		// The challenge clock counts down from 180 seconds, so after one second it reads 179 s,
		// which is 02:59.
		Assert.Contains ("Timer: Time: 02:59", Do ("_GM ExitPanelChallenge Easy", "wait 1"));
		// The scene after winning each of levels 1 to 15; levels 5, 10 and 15 close Easy, Medium
		// and Hard.
		string[] scenes = { "Easy", "Easy", "Easy", "Easy", "Medium", "Medium", "Medium", "Medium", "Medium", "Hard", "Hard", "Hard", "Hard", "Hard", "Impossible" };
		for (int level = 0; level < scenes.Length; level++) {
			Assert.Contains ("My Score Clear: " + (level + 1), Win ());
			Assert.StartsWith ("== " + scenes[level], Last (Do ("_GM NextLevelOn", "wait 1")));
		}
		// 36 cells is the 6 by 6 board of Impossible.
		Assert.Equal (36, Cells (Do ("wait 0")).Length);
		Assert.Contains ("My Score Clear: 16", Win ());

		// 180 seconds use up the whole clock, which ends the game with 16 levels cleared.
		string over = Do ("_GM NextLevelOn", "wait 180");
		Assert.Contains ("leaderboard LEADERBOARD_ID_CHALLENGE: score 16", over);
		Assert.Contains ("My Score: 16\nBest Score: 16\nTag New Challenge Record: image new record", over);
		Assert.Contains ("leaderboard LEADERBOARD_ID_CHALLENGE: best 16", Do ("_GM openRanking"));

		// The reload starts over at level 1: five more wins reach Medium again.
		string again = Do ("_GM GameOverReload", "wait 1");
		Assert.StartsWith ("== Easy", Last (again));
		Assert.Contains ("Timer: Time: 02:59", again);
		for (int level = 0; level < 5; level++) {
			Win ();
			again = Do ("_GM NextLevelOn", "wait 1");
		}
		Assert.StartsWith ("== Medium", Last (again));
	}

	[Fact]
	public void ChallengeClockStopsAtZeroWithOneGameOver () {
		Home ();
		// 181 seconds run past the whole clock.
		string over = Do ("_GM ExitPanelChallenge Easy", "wait 181");
		Assert.Contains ("Timer: Time: 00:00", Last (over));
		Assert.Contains ("Panel Game Over: PauseSlideIn", Last (over));
		Assert.Single (Regex.Matches (over, "achievement ACHIEVEMENT_ID_CHALLENGE_1"));
		// Ten more seconds bring no new report, so the game over is handled once.
		Assert.DoesNotContain ("achievement", Do ("wait 10"));
		Assert.StartsWith ("== Home", Last (Do ("_GM GameOverHome", "wait 1")));
	}

	[Fact]
	public void PauseStopsTheClockAndItsButtonsLeave () {
		Home ();
		Do ("_GM ExitPanelCasual Easy", "wait 1");
		string paused = Do ("wait 1.5", "_GM PauseOn");
		Assert.Contains ("Panel Pause: PauseSlideIn", paused);
		// While paused the clock reads the same after five more seconds.
		Assert.Equal (Timer (paused), Timer (Do ("wait 5")));
		Do ("_GM PauseBack");
		Assert.NotEqual (Timer (paused), Timer (Do ("wait 2")));
		Do ("_GM PauseOn");
		// The casual clock counts up, so a reload shows it back at zero.
		Assert.Contains ("Timer: Time: 00:00", Do ("_GM PauseReload Easy", "wait 1"));
		Do ("_GM PauseOn");
		Assert.StartsWith ("== Home", Last (Do ("_GM PauseHome", "wait 1")));
	}

	[Fact]
	public void HelpPlaysAnAdThenShowsTheBestSumAndYourPath () {
		Home ();
		string board = Do ("_GM ExitPanelCasual Easy", "wait 1");
		int sum;
		List<int> path = BestPath (board, out sum);
		string open = Do ("_GM HelpOn");
		Assert.Contains ("Panel Help: PauseSlideIn", open);
		// The help panel stops the clock as pause does.
		Assert.Equal (Timer (open), Timer (Do ("wait 3")));
		string help = Do ("_GM callHelp");
		Assert.Contains ("video ad: YOUR_ADCOLONY_ZONE_ID", help);
		// The best sum shown matches the one BestPath finds, and the player's path is still empty,
		// so it reads 0.
		Assert.Contains ("Help Sum: Sum Path: " + sum + "\nHelp Your Path: Your Path: 0", help);
		Assert.Contains ("Panel Help: PauseSlideOut", help);
	}

	[Fact]
	public void AnEarlierCellCutsThePathAndItsSumBack () {
		Home ();
		string board = Do ("_GM ExitPanelCasual Medium", "wait 1", "_GM HelpOn", "_GM callHelp");
		int[] numbers = Cells (board).Select (cell => int.Parse (cell.TrimEnd ('*'))).ToArray ();
		// On the 4 by 4 board, 1 and 2 are along the top row and 6 is below 2, so the path sum is
		// their three numbers.
		Assert.Contains ("Your Path: " + (numbers[1] + numbers[2] + numbers[6]), Do ("_GM clickPiece 1", "_GM clickPiece 2", "_GM clickPiece 6", "wait 0"));
		// Clicking an earlier cell of the path cuts it back to that cell.
		string cut = Do ("_GM clickPiece 1", "wait 0");
		Assert.Contains ("Your Path: " + numbers[1], cut);
		// After the cut, cells 0, 2 and 5 around cell 1 can be clicked again, and 3 and 4 cannot.
		Assert.Equal (new[] { "0*", numbers[1] + "(left)*", numbers[2] + "*", numbers[3] + "", numbers[4] + "", numbers[5] + "*" }, Cells (cut).Take (6));
	}

	[Fact]
	public void NoCellBeyondARowsEdgeCanBeClicked () {
		Home ();
		Do ("_GM ExitPanelCasual Easy", "wait 1");
		// On the 3 by 3 board, cell 2 ends the row above cell 3, so it is not its neighbour.
		Assert.DoesNotContain ("*", Cells (Do ("_GM clickPiece 3"))[2]);
		// Cell 6 starts the row below cell 5, so it is not its neighbour either.
		Assert.DoesNotContain ("*", Cells (Do ("_GM clickPiece 4", "_GM clickPiece 5"))[6]);
	}

	[Fact]
	public void AchievementsAreReportedOnlyWhileSignedIn () {
		Start ();
		// Written straight into the in-memory store as if that level had been won.
		PlayerPrefs.SetInt ("WinEasy", 1);
		// In the Tutorial scene the game service is on the camera.
		Assert.DoesNotContain ("achievement", Do ("Main Camera verifyAchievements"));
		Do ("Tutorial callGPGS", "wait 1");
		Assert.Contains ("achievement ACHIEVEMENT_ID_WIN_EASY: 100", Do ("_GM verifyAchievements"));
		string facebook = Do ("_GM OpenFacebookPage");
		Assert.Contains ("open https://www.facebook.com/elrelix/", facebook);
		Assert.Contains ("achievement ACHIEVEMENT_ID_FACEBOOK: 100", facebook);
		Assert.Contains ("achievements:\n  ACHIEVEMENT_ID_WIN_EASY 100\n  ACHIEVEMENT_ID_FACEBOOK 100", Do ("_GM openAchievements"));
		// Click joins every word after the method name into its one argument.
		Assert.Contains ("open https://example.org/", Do ("_GM OpenURL https://example.org/"));
	}
}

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

	string Take () {
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	static string Last (string printed) {
		return printed.Substring (printed.LastIndexOf ("== "));
	}

	// The cells of the last board printed, as "number(sprite)*".
	static string[] Cells (string printed) {
		return Last (printed).Split ('\n').Skip (1).TakeWhile (row => row.Length > 0 && char.IsDigit (row[0]))
			.SelectMany (row => row.Split (' ', StringSplitOptions.RemoveEmptyEntries)).ToArray ();
	}

	// The path with the smallest sum from the first cell to the last, read off the board as a player would.
	static List<int> BestPath (string printed, out int sum) {
		int[] cells = Cells (printed).Select (cell => int.Parse (Regex.Match (cell, @"^\d+").Value)).ToArray ();
		int n = (int)Math.Sqrt (cells.Length);
		int[] cost = Enumerable.Repeat (int.MaxValue / 2, cells.Length).ToArray ();
		int[] from = new int[cells.Length];
		cost[0] = 0;
		for (int pass = 0; pass < cells.Length; pass++) {
			for (int i = 0; i < cells.Length; i++) {
				foreach (int j in new[] { i - 1, i + 1, i - n, i + n }) {
					if (j >= 0 && j < cells.Length && (j / n == i / n || j % n == i % n) && cost[i] + cells[j] < cost[j]) {
						cost[j] = cost[i] + cells[j];
						from[j] = i;
					}
				}
			}
		}
		sum = cost[cells.Length - 1];
		List<int> path = new List<int> ();
		for (int cell = cells.Length - 1; cell != 0; cell = from[cell]) {
			path.Insert (0, cell);
		}
		return path;
	}

	string Win () {
		int sum;
		return Do (BestPath (Do ("wait 0"), out sum).Select (cell => "_GM clickPiece " + cell).Append ("_GM checkPath").ToArray ());
	}

	string Home (string prefsFile = null) {
		Start (prefsFile);
		return Do ("Tutorial TutorialLogin", "wait 1");
	}

	[Fact]
	public void FirstStartWaitsInTutorialUntilSignInOrSkip () {
		string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		Start (prefs);
		Assert.StartsWith ("== Tutorial", Last (Do ("wait 2")));
		string signIn = Do ("Tutorial callGPGS");
		Assert.Contains ("signed in", signIn);
		Assert.StartsWith ("== Home", Last (signIn));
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
		Assert.Contains ("Page(Clone): x -1.25", Do ("touch ended 400 400", "touch began 400 400", "touch moved 300 400"));
		Assert.Contains ("Page(Clone): x 0.00\nPage(Clone): x 6.00", Last (Do ("touch ended 300 400", "wait 1")));
		string turned = Last (Do ("touch began 400 400", "touch moved 100 400", "touch ended 100 400", "wait 1"));
		Assert.Contains ("Indicator Fill(Clone): x 0.00\nPage(Clone): x -6.00\nPage(Clone): x 0.00\nPage(Clone): x 6.00\nOkay(Clone): x 6.00", turned);
	}

	[Fact]
	public void HintFadesInThenOutAndGoes () {
		Start ();
		Assert.Contains ("Hint: alpha 1.0", Do ("wait 2"));
		Assert.Contains ("Hint: alpha 0.9", Do ("Hint setPlus False"));
		Assert.DoesNotContain ("Hint", Do ("wait 2"));
	}

	[Fact]
	public void SoundButtonMutesAndTheChoiceIsKept () {
		string prefs = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		Home (prefs);
		Assert.Contains ("Button Sound: image no sound", Do ("_GM clickSoundButton"));
		Assert.DoesNotContain ("sound: SoundManager", Do ("_GM ExitPanel Levels"));
		Assert.Contains ("Button Sound: image no sound", Start (prefs));
		Assert.Contains ("Button Sound: image sound", Do ("_GM clickSoundButton"));
		Assert.Contains ("sound: SoundManager", Do ("_GM ExitPanel Levels"));
		File.Delete (prefs);
	}

	[Fact]
	public void MenusSlideToLevelsAndEscapeGoesBackThenQuits () {
		Home ();
		Assert.StartsWith ("== Home\nPanel Home: PanelSlideOut", Last (Do ("_GM ExitPanel Levels")));
		Assert.StartsWith ("== Levels", Last (Do ("wait 1")));
		Assert.StartsWith ("== Home", Last (Do ("key Escape", "wait 1")));
		Assert.Contains ("quit", Do ("key Escape"));
	}
}

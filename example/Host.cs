// The host's part, which the engine and a player do in Unity: starts the game at its first scene,
// runs frames for the real time between typed lines, carries out each line and prints the screen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

	const float frame = 1 / 30f;
	static float pending;

	static void Main () {
		Start (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "numbers-path", "prefs.txt"));
		Stopwatch clock = Stopwatch.StartNew ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			try {
				Run ((float)clock.Elapsed.TotalSeconds);
				clock.Restart ();
				Do (line);
			} catch (Exception e) {
				Engine.Print ("error: " + e);
			}
		}
	}

	// A start of the game, with its prefs in that file (none: an empty store kept in memory).
	public static void Start (string prefsFile) {
		Engine.Reset (prefsFile);
		Engine.buildScene = Scenes.Build;
		Engine.Load ("Tutorial");
		pending = 0;
		Run (2 * frame);
		Show ();
	}

	static void Run (float seconds) {
		pending += seconds;
		while (pending >= frame && !Engine.quit) {
			Engine.Frame (frame);
			pending -= frame;
		}
	}

	public static void Do (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		switch (words[0]) {
		case "wait":
			Run (float.Parse (words[1], CultureInfo.InvariantCulture));
			break;
		case "key":
			Input.keys.Add (Enum.Parse<KeyCode> (words[1], true));
			Engine.Frame (frame);
			Input.keys.Clear ();
			break;
		case "touch":
			Vector2 position = new Vector2 (float.Parse (words[2], CultureInfo.InvariantCulture), float.Parse (words[3], CultureInfo.InvariantCulture));
			Input.touches = new Touch[] { new Touch { phase = Enum.Parse<TouchPhase> (words[1], true), position = position } };
			Engine.Frame (frame);
			Input.touches = new Touch[0];
			break;
		default:
			Click (words);
			break;
		}
		Show ();
	}

	// What a button wired to that public method does when clicked, in one frame. Object names may hold spaces.
	static void Click (string[] words) {
		Engine.Frame (frame, () => {
			for (int k = words.Length - 1; k > 0; k--) {
				GameObject target = GameObject.Find (string.Join (" ", words, 0, k));
				if (target == null) {
					continue;
				}
				foreach (Component part in target.GetComponents<Component> ()) {
					MethodInfo method = part.GetType ().GetMethod (words[k]);
					if (method != null) {
						string argument = string.Join (" ", words.Skip (k + 1));
						object[] arguments = method.GetParameters ().Select (p => Convert.ChangeType (argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
						method.Invoke (part, BindingFlags.DoNotWrapExceptions, null, arguments, null);
						return;
					}
				}
			}
			Engine.Print ("nothing to click: " + string.Join (" ", words));
		});
	}

	// The scene, the board (a cell's number, its sprite where not the normal one, * where it can be clicked),
	// then each enabled text, image, animator state, renderer alpha and instantiated object's x.
	static void Show () {
		StringBuilder screen = new StringBuilder ("== " + Application.loadedLevelName + "\n");
		GameObject gm = GameObject.Find ("_GM");
		MainGame game = gm == null ? null : gm.GetComponent<MainGame> ();
		HashSet<Component> cells = new HashSet<Component> ();
		for (int i = 0; game != null && i < game.buttons.Length; i++) {
			Button cell = game.buttons[i];
			Text number = cell.GetComponentInChildren<Text> ();
			cells.UnionWith (new Component[] { cell, cell.image, number });
			string sprite = cell.image.sprite == game.normalButton ? "" : "(" + cell.image.sprite.name + ")";
			screen.Append ((number.text + sprite + (cell.interactable ? "*" : "")).PadRight (12));
			screen.Append ((i + 1) % game.sizeBoard == 0 ? "\n" : "");
		}
		foreach (GameObject obj in Engine.objects) {
			foreach (Component part in obj.GetComponents<Component> ().Where (c => !cells.Contains (c))) {
				if (part is Text text && text.enabled && text.text != "") {
					screen.AppendLine (obj.name + ": " + text.text.Trim ());
				} else if (part is Image image && image.enabled) {
					screen.AppendLine (obj.name + ": image " + (image.sprite == null ? "none" : image.sprite.name));
				} else if (part is Animator animator && animator.state != null) {
					screen.AppendLine (obj.name + ": " + animator.state);
				} else if (part is Renderer renderer && !(part is SpriteRenderer)) {
					screen.AppendLine (obj.name + ": alpha " + renderer.material.color.a.ToString ("0.00", CultureInfo.InvariantCulture));
				}
			}
			if (obj.name.EndsWith ("(Clone)")) {
				screen.AppendLine (obj.name + ": x " + obj.transform.position.x.ToString ("0.00", CultureInfo.InvariantCulture));
			}
		}
		Engine.output.Write (screen);
	}
}

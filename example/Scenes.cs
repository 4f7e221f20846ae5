// Stands in for the game's scene files: builds each scene's objects and their inspector values in code.
// Sprites are blank placeholders with a name and a size; a panel's slide-out lasts half a second.
using UnityEngine;
using UnityEngine.UI;

static class Scenes {

	/// <summary>
	/// Engine.Load calls this with the scene's name, and a name not listed builds nothing. The game
	/// scenes differ only in the board's side: Medium gives 4 by 4, so 16 cells.
	/// </summary>
	public static void Build (string scene) {
		switch (scene) {
		case "Tutorial": Tutorial (); break;
		case "Home": Home (); break;
		case "Levels": Menu ("Panel Levels"); break;
		case "Easy": Game (3); break;
		case "Medium": Game (4); break;
		case "Hard": Game (5); break;
		case "Impossible": Game (6); break;
		}
	}

	/// <summary>
	/// Only this scene creates the camera and the sound manager. Load destroys every object not
	/// kept, so they reach later scenes only if a script marks them with DontDestroyOnLoad.
	/// </summary>
	static void Tutorial () {
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<GameService> ();

		GameObject sound = new GameObject ("SoundManager");
		// The manager's source is an AudioSource on the same object; playing it prints this
		// object's name.
		sound.AddComponent<SoundManager> ().source = sound.AddComponent<AudioSource> ();

		GameObject tutorial = new GameObject ("Tutorial");
		tutorial.AddComponent<Tutorial> ();
		tutorial.AddComponent<BasicCommands> ();
		Slide slide = tutorial.AddComponent<Slide> ();
		slide.sprites = new Sprite[] { new Sprite ("Page 1", 6, 10), new Sprite ("Page 2", 6, 10), new Sprite ("Page 3", 6, 10) };
		slide.animations = new string[] { "", "", "" };
		slide.indicatorSprite = new Sprite ("Indicator", 0.2f, 0.2f);
		slide.indicatorFillSprite = new Sprite ("Indicator Fill", 0.2f, 0.2f);
		slide.indicatorY = -0.4f;
		// Prefabs stay out of the scene list, so only their clones, named with (Clone), appear on
		// screen with their x.
		slide.imagePrefab = Prefab ("Page");
		slide.indicatorPrefab = Prefab ("Indicator");
		slide.indicatorFillPrefab = Prefab ("Indicator Fill");
		slide.speed = 30;
		slide.pageButton = 3;
		slide.yButton = -3;
		slide.canvas = new GameObject ("Canvas").AddComponent<Canvas> ();
		GameObject okay = Prefab ("Okay");
		okay.AddComponent<RectTransform> ();
		slide.okayButton = okay.AddComponent<Button> ();

		GameObject hint = new GameObject ("Hint");
		hint.AddComponent<Renderer> ();
		hint.AddComponent<Transparent> ().alpha = 1;
	}

	// A prefab is an asset, not an object of the scene.
	static GameObject Prefab (string name) {
		GameObject prefab = new GameObject (name);
		// Off the scene list, the prefab takes part in no frame, GameObject.Find can't reach it
		// and Show never prints it. It still keeps its components for Instantiate to copy.
		Engine.objects.Remove (prefab);
		// Show skips SpriteRenderers, so clones of these prefabs print their x but no alpha line.
		prefab.AddComponent<SpriteRenderer> ();
		return prefab;
	}

	static GameObject Panel (string name, string slideOut) {
		Animator animator = new GameObject (name).AddComponent<Animator> ();
		// While this state is current, GetCurrentAnimatorStateInfo reports 0.5 for it; any state
		// not listed here reports 0.
		animator.lengths[slideOut] = 0.5f;
		return animator.gameObject;
	}

	static GameObject Menu (string panel) {
		GameObject gm = new GameObject ("_GM");
		gm.AddComponent<BasicCommands> ();
		gm.AddComponent<PanelAnimation> ().panelAnimation = Panel (panel, "PanelSlideOut");
		return gm;
	}

	static void Home () {
		GameObject gm = Menu ("Panel Home");
		gm.AddComponent<GameService> ();
		// Menu already added BasicCommands, so this fetches that one rather than adding a second.
		BasicCommands commands = gm.GetComponent<BasicCommands> ();
		commands.soundActive = new Sprite ("sound", 1, 1);
		commands.soundPress = new Sprite ("sound pressed", 1, 1);
		commands.noSoundActive = new Sprite ("no sound", 1, 1);
		commands.noSoundPress = new Sprite ("no sound pressed", 1, 1);

		GameObject sound = new GameObject ("Button Sound");
		// The button's image is the Image on its own object. Show prints it as "Button Sound:
		// image" and the sprite's name, or none while no sprite is set.
		sound.AddComponent<Button> ().image = sound.AddComponent<Image> ();

		new GameObject ("Challenge").AddComponent<ChallengeScript> ();
	}

	/// <summary>
	/// Cells are numbered row by row from 0, so cell i sits at row i / size and column i % size.
	/// With size 3, cell 5 is row 1, column 2.
	/// </summary>
	static void Game (int size) {
		GameObject gm = new GameObject ("_GM");
		MainGame game = gm.AddComponent<MainGame> ();
		game.sizeBoard = size;
		game.min = 1;
		game.max = 10;
		game.normalButton = new Sprite ("normal", 1, 1);
		game.normalButtonPress = new Sprite ("normal pressed", 1, 1);
		game.leftButton = new Sprite ("left", 1, 1);
		game.rigthButton = new Sprite ("right", 1, 1);
		game.downButton = new Sprite ("down", 1, 1);
		game.upButton = new Sprite ("up", 1, 1);

		// Only the start cell can be clicked at first; the corners read 0.
		game.buttons = new Button[size * size];
		for (int i = 0; i < game.buttons.Length; i++) {
			GameObject cell = new GameObject ("Cell " + i);
			Button button = game.buttons[i] = cell.AddComponent<Button> ();
			button.image = cell.AddComponent<Image> ();
			button.image.sprite = game.normalButton;
			button.interactable = i == 0;
			Text number = Label ("Cell " + i + " Text", true);
			number.text = "0";
			// SetParent only adds the text to the cell's child list, which is where
			// GetComponentInChildren finds it.
			number.transform.SetParent (cell.transform);
		}

		game.timerText = Label ("Timer", true);
		game.myTimerText = Label ("My Time", true);
		game.bestTimeText = Label ("Best Time", true);
		game.myScoreText = Label ("My Score", true);
		game.bestScoreText = Label ("Best Score", true);
		game.myScoreClearText = Label ("My Score Clear", true);
		game.bestScoreClearText = Label ("Best Score Clear", true);
		// Both help texts start disabled, so Show leaves them out until they are enabled.
		game.helpText = Label ("Help Sum", false);
		game.helpText2 = Label ("Help Your Path", false);
		game.tagNewCasual = Tag ("Tag New Casual Record");
		game.tagNewChallenge = Tag ("Tag New Challenge Record");

		BasicCommands commands = gm.AddComponent<BasicCommands> ();
		// Five of the panels share PauseSlideOut, and each slide-out lasts half a second.
		commands.panelGame = Panel ("Panel Game", "PanelSlideOutGame");
		commands.panelPause = Panel ("Panel Pause", "PauseSlideOut");
		commands.panelHelp = Panel ("Panel Help", "PauseSlideOut");
		commands.panelCongrats = Panel ("Panel Congrats", "PauseSlideOut");
		commands.panelGameOver = Panel ("Panel Game Over", "PauseSlideOut");
		commands.panelClearLevel = Panel ("Panel Clear Level", "PauseSlideOut");

		gm.AddComponent<GameService> ();
		gm.AddComponent<StartupADs> ();
	}

	static Image Tag (string name) {
		Image tag = new GameObject (name).AddComponent<Image> ();
		tag.sprite = new Sprite ("new record", 1, 1);
		// Hidden at first: Show prints an image only while it is enabled.
		tag.enabled = false;
		return tag;
	}

	static Text Label (string name, bool enabled) {
		Text text = new GameObject (name).AddComponent<Text> ();
		text.enabled = enabled;
		return text;
	}
}

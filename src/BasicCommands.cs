/*
 * Drives the menu and in-game UI: it toggles the stored sound setting, opens links, and slides the
 * pause, help, congrats, game-over and clear-level panels in and out over the game panel through
 * their Animators. Showing a panel pauses MainGame on the "_GM" object and fades the game panel
 * out. Leaving a panel either resumes play, or plays the game panel's slide-out, reads its length
 * and starts PanelAnimation.Wait to load the next scene after that delay. Start must run first,
 * since the panel methods use the Animators it caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicCommands : MonoBehaviour {

	public GameObject panelGame;
	public GameObject panelPause;
	public GameObject panelHelp;
	public GameObject panelCongrats;
	public GameObject panelGameOver;
	public GameObject panelClearLevel;

	public Sprite noSoundActive;
	public Sprite noSoundPress;
	public Sprite soundActive;
	public Sprite soundPress;

	/// <summary>
	/// Cached in Start; each stays null when its panel field is unassigned, so the methods using
	/// that animator only work in scenes that assign the panel.
	/// </summary>
	Animator animatorGame;
	Animator animatorPause;
	Animator animatorHelp;
	Animator animatorCongrats;
	Animator animatorGameOver;
	Animator animatorClearLevel;

	/// <summary>
	/// Created with new rather than attached; only its Wait coroutine is used, started through this
	/// component's StartCoroutine, and Wait uses only its arguments.
	/// </summary>
	PanelAnimation panelAnim;

	void Start()
	{
		panelAnim = new PanelAnimation();

		if (panelGame != null) {
			animatorGame = panelGame.GetComponent<Animator> (); //pega componente animtor da panel
		}

		if (panelPause != null) {
			animatorPause = panelPause.GetComponent<Animator> ();
		}

		if (panelHelp != null) {
			animatorHelp = panelHelp.GetComponent<Animator> ();
		}

		if (panelCongrats != null) {
			animatorCongrats = panelCongrats.GetComponent<Animator> ();
		}

		if (panelGameOver != null) {
			animatorGameOver = panelGameOver.GetComponent<Animator> ();
		}

		if (panelClearLevel != null) {
			animatorClearLevel = panelClearLevel.GetComponent<Animator> ();
		}

		// The sound button is looked up by name, so it is only set up in the Home scene.
		if (Application.loadedLevelName == "Home") {
			setupSoundButton();
		}
	}

	public void clickSoundButton()
	{
		// An unset key reads as 0, which setupSoundButton treats as sound on, so sound starts
		// enabled; each click flips the value between 0 and 1.
		int activate = PlayerPrefs.GetInt ("SoundButton");
		if (activate == 0) {
			PlayerPrefs.SetInt ("SoundButton", 1);
		} else {
			PlayerPrefs.SetInt ("SoundButton", 0);
		}
		setupSoundButton ();
	}

	void setupSoundButton()
	{
		int activate = PlayerPrefs.GetInt ("SoundButton");

		GameObject sound = GameObject.Find ("Button Sound");
		SpriteState ss = new SpriteState ();

		// 0 shows the sound-on sprites and enables the SoundManager's AudioSource; any other value
		// shows the muted sprites and disables it.
		if (activate == 0) {
			ss.pressedSprite = soundPress;
			sound.GetComponent<Button>().image.sprite = soundActive;
			sound.GetComponent<Button> ().spriteState = ss;

			SoundManager.instance.GetComponent<AudioSource>().enabled = true;
		} else { 
			ss.pressedSprite = noSoundPress;
			sound.GetComponent<Button>().image.sprite = noSoundActive;
			sound.GetComponent<Button> ().spriteState = ss;

			SoundManager.instance.GetComponent<AudioSource>().enabled = false;	
		}
	}

	// Update is called once per frame
	void Update () {
		// Escape quits from Home and slides back to Home from Levels; in other scenes it does
		// nothing here.
		if (Input.GetKey (KeyCode.Escape)) {
			if (Application.loadedLevelName == "Home") {
				Application.Quit (); 
			} else if (Application.loadedLevelName == "Levels") {
				// Uses the PanelAnimation attached to this GameObject, not panelAnim, so that
				// component's own animator plays the slide-out.
				this.GetComponent<PanelAnimation>().ExitPanel("Home");
			}
		}
	}
		
	//Loginns Buttons

		public void TutorialLogin()
	{
		// Marks the tutorial as done in PlayerPrefs before loading Home.
		PlayerPrefs.SetInt ("Logged", 1);
		Application.LoadLevel ("Home");
	}
		
	//open url
	public void OpenURL(string url)
	{
		SoundManager.instance.playButton ();
		Application.OpenURL (url);
	}
		
	public void OpenFacebookPage(){
        SoundManager.instance.playButton ();

        // Level time read before and after trying the app link decides whether the web page is
        // also opened: it is opened when no more than one second has passed.
        float time = Time.timeSinceLevelLoad;

		Application.OpenURL("fb://page/FACEBOOK_PAGE_ID/");

		if((Time.timeSinceLevelLoad - time)<=1){
            Application.OpenURL("https://www.facebook.com/elrelix/");
		}
		// Reports the Facebook achievement through GameService on "_GM"; GameService only sends it
		// when the player is signed in.
		GameObject obj = GameObject.Find("_GM");
		obj.GetComponent<GameService> ().achievementFacebook ();
	}
		
	//click buttons for panel Game
	//pause
	public void PauseOn(){
		SoundManager.instance.playButton ();

		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (true);

		// The overlay's animator is enabled before its first play so its slide-in runs; PauseBack
		// leaves it enabled and only plays the slide-out.
		animatorPause.enabled = true;
		animatorPause.Play ("PauseSlideIn");

		animatorGame.Play ("FadeOut");
	}

	public void PauseBack(){
		SoundManager.instance.playButton ();

		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (false);

		animatorPause.Play ("PauseSlideOut");

		animatorGame.Play ("FadeIn");
	}

	public void PauseHome(){
        SoundManager.instance.playButton ();
			
		animatorPause.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		// Overrides the FadeIn just played; updating the animator makes it the current state, so the
		// slide-out length read below sets the delay before the scene loads.
		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, "Home"));
	}

	/// <summary>
	/// Same exit sequence as PauseHome but loads the given scene; PanelAnimation.Wait keeps the
	/// Challenge object alive for any scene except Home.
	/// </summary>
	public void PauseReload(string scene){
		SoundManager.instance.playButton ();

		animatorPause.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, scene));
	}
		
	//Help

	public void HelpOn(){
		SoundManager.instance.playButton ();

		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (true);

		animatorHelp.enabled = true;
		animatorHelp.Play ("PauseSlideIn");

		animatorGame.Play ("FadeOut");
	}

	/// <summary>
	/// Also called by MainGame.callHelp after it fills in the help texts, which closes the help
	/// panel and resumes play.
	/// </summary>
	public void HelpBack(){
		SoundManager.instance.playButton ();

		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (false);

		animatorHelp.Play ("PauseSlideOut");

		animatorGame.Play ("FadeIn");
	}

	//Congrats

	public void CongratsOn(){
		
		// Called by MainGame.checkPath when a casual board is solved, so no button sound plays;
		// CongratsOn, GameOverOn and ClearLevelOn all pause the game the same way.
		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (true);

		animatorCongrats.enabled = true;
		animatorCongrats.Play ("PauseSlideIn");

		animatorGame.Play ("FadeOut");

	}

	public void CongratsHome(){
		SoundManager.instance.playButton ();

		animatorCongrats.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, "Home"));
	}

	public void CongratsReload(string scene){
		SoundManager.instance.playButton ();

		animatorCongrats.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, scene));
	}
		
	//Shake Board

	public void ShakeScreen(){

		// Played by MainGame.checkPath when the path sum does not equal the best one.
		animatorGame.Play ("ShakeScreen");
	}
		
	//Game Over

	public void GameOverOn(){

		// Called from MainGame.setGameOver once the challenge countdown reaches zero.
		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (true);

		animatorGameOver.enabled = true;
		animatorGameOver.Play ("PauseSlideIn");

		animatorGame.Play ("FadeOut");

	}

	public void GameOverHome(){
		SoundManager.instance.playButton ();

		animatorGameOver.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, "Home"));
	}

	public void GameOverReload(){
		SoundManager.instance.playButton ();

		animatorGameOver.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);

		// Resets challenge state to level 1, score 0 and 180 seconds before the delayed load of
		// "Easy"; Wait keeps that object since the scene is not Home.
		GameObject challenge = GameObject.Find ("Challenge");
		challenge.GetComponent<ChallengeScript>().newGame();

		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);
		StartCoroutine (panelAnim.Wait (stateInfo.length, "Easy"));
	}
		
	// Clear level
	public void ClearLevelOn(){

		// Called by MainGame.checkPath after a challenge board is solved and the score and
		// remaining time have been stored.
		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<MainGame> ().setPause (true);

		animatorClearLevel.enabled = true;
		animatorClearLevel.Play ("PauseSlideIn");

		animatorGame.Play ("FadeOut");
	}

	public void NextLevelOn(){
		SoundManager.instance.playButton ();

		animatorClearLevel.Play ("PauseSlideOut");
		animatorGame.Play ("FadeIn");

		animatorGame.Play ("PanelSlideOutGame");
		animatorGame.Update (0);
		AnimatorStateInfo stateInfo = animatorGame.GetCurrentAnimatorStateInfo(0);

		GameObject challenge = GameObject.Find ("Challenge");

		// nextLevel runs now, not after the delay: it raises the level and returns the scene to
		// load, e.g. level 5 becomes 6 and the scene is "Medium".
		StartCoroutine (panelAnim.Wait (stateInfo.length, challenge.GetComponent<ChallengeScript>().nextLevel()));
	}
}

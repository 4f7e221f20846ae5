using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainGame : MonoBehaviour {

	int[] boardNumbers;
	int myPosition;
	ArrayList inUse; //botoes em uso
	ArrayList numbersInUse; //memoria para verificar o caminho usado
	ArrayList remove; //usado para guardar posicoes para remover
	int betterPath;
	int myPath;

	//matriz distancia posicao 0,0 até n,n
	int[,] distance;

	float timer;
	float minutes;
	float seconds;

	bool paused;

	float myRecord;
	bool isRecord;

	//challenge variables
	GameObject challengeObj;
	bool challenge;
	bool gameOverChallenge;
	int level;
	float maxTime;
	int score;

	int myRecordChallenge;

	//plays for achivements
	int playsCasual;
	int playsChallenge;

	//new record game over
	public Image tagNewChallenge;
	public Image tagNewCasual;

	//tamanho da arvore nxn
	public int sizeBoard;
	public int min;
	public int max;


	//buttons
	public Button[] buttons;

	//sprites for buttons in move
	public Sprite normalButton;
	public Sprite normalButtonPress;
	public Sprite leftButton;
	public Sprite rigthButton;
	public Sprite downButton;
	public Sprite upButton;

	public Text timerText;
	public Text myTimerText;
	public Text bestTimeText;
	public Text myScoreText;
	public Text bestScoreText;
	public Text myScoreClearText;
	public Text bestScoreClearText;
	public Text helpText;
	public Text helpText2;

	// Use this for initialization
	void Start () {

		paused = false;

		myPosition = 0;
		myPath = 0;

		timer = 0;

		inUse = new ArrayList ();
		inUse.Add (0);

		//numbers in use - id,number
		numbersInUse = new ArrayList();
		// Seeds the path with the start corner as (id 0, value 0) so it adds nothing to the sum
		// and can be clicked back to.
		numbersInUse.Add (new Vector2(0,0));

		remove = new ArrayList ();

		//vai guardar os valores para circundar o board juntamente com o target
		boardNumbers = new int[sizeBoard*sizeBoard];

		//set random numbers
		for (int i = 0; i < boardNumbers.Length; i++) {
			// Random.Range with ints excludes max, so cells hold min to max-1.
			boardNumbers [i] = Random.Range (min, max);
		}

		//update text UI buttons
		for (int i = 1; i < buttons.Length-1; i++) {
			buttons [i].GetComponentInChildren<Text> ().text = boardNumbers [i].ToString ();
		}

		//set neighsboard buttons
		setNeighbors (0);

		//calc best path
		betterPath = calcResult ();

		gameOverChallenge = false;

		//get challenge info
		challengeObj = GameObject.Find ("Challenge");
		challenge = challengeObj.GetComponent<ChallengeScript> ().challenge;
		level = challengeObj.GetComponent<ChallengeScript> ().level;
		score = challengeObj.GetComponent<ChallengeScript> ().getScore();
		maxTime= challengeObj.GetComponent<ChallengeScript> ().getActualTime();
	}

	// Update is called once per frame
	void Update () {
		if (!paused) {
		
			helpText2.text = " Your Path: " + myPath;

			if (!challenge) {
				//mode Casual - count time progress
				timer += Time.deltaTime;
				// Formatted as mm:ss, e.g. 125.4 s gives 02:05.
				minutes = Mathf.Floor (timer / 60);
				seconds = Mathf.Floor (timer % 60);
				timerText.text = " Time: " + minutes.ToString ("00") + ":" + seconds.ToString ("00");
			} else {
				//mode Challenge - countdown time

				if (gameOverChallenge == false) {
					minutes = Mathf.Floor (maxTime / 60);
					seconds = Mathf.Floor (maxTime % 60);
					timerText.text = " Time: " + minutes.ToString ("00") + ":" + seconds.ToString ("00");

					maxTime -= Time.deltaTime;

					// Clamped and flagged so setGameOver runs once, not on every later frame.
					if(maxTime<=0){
						maxTime = 0;
						gameOverChallenge = true;
						setGameOver ();
					}
				}
			}
		}
	}

	//evento chamado quando click em algum button
	//recebe id do button
	public void clickPiece(int position){
		bool backClick = false;

		//checa se esta button está em uso
		if (inUse.Contains (position)) {
			foreach (int num in inUse) {
				if (backClick) {
					comeBackSprite (num);
					remove.Add (num);
				}
				if (num == position) {
					backClick = true;
					myPosition = num;
				}
			}
			//remove dos casos desativados
			foreach (int num in remove) {
				inUse.Remove (num);
			}
			remove.Clear ();

			//remove from path sum
			myPath = 0;

			//update sum path
			bool removePath = false;
			// Each entry is (button id, number); summing stops after the clicked cell, e.g. path
			// values 0,3,5,2 with the 5 clicked gives 8.
			foreach (Vector2 id in numbersInUse) {
				if (!removePath) {
					myPath = myPath + (int)id.y;
					if(id.x == position){
						removePath = true;
					}
				}else{
					remove.Add(id);
				}
			}

			//remove dos casos desativados
			foreach (Vector2 id in remove) {
				numbersInUse.Remove (id);
			}
			remove.Clear ();
		}

		// A new cell is appended only when it was not a back-click; changeSpriteButton runs before
		// myPosition moves so the arrow is drawn relative to the previous cell.
		if (!backClick) {
			//store button
			inUse.Add (position);
			changeSpriteButton (position);
			myPosition = position;
			//store id and number - para calcular caminho
			numbersInUse.Add(new Vector2(position,int.Parse(buttons[position].GetComponentInChildren<Text>().text)));

			//add to path sum
			myPath = myPath + int.Parse (buttons [position].GetComponentInChildren<Text> ().text);
		}

		//disable all buttons
		disableAllButtons ();
		//activate neighbors
		setNeighbors (position);
	}

	void setNeighbors(int position){
		int left = position - 1;
		int rigth = position + 1;
		int down = position + sizeBoard;
		int up = position - sizeBoard;

		//set true para o cado que possivel
		if (position % sizeBoard != 0) {
			if (left > 0 && left < buttons.Length){
				buttons [left].interactable = true;
			}
		}
		if ((position + 1) % sizeBoard != 0) {
			if (rigth > 0 && rigth < buttons.Length){
				buttons [rigth].interactable = true;
			}
		}
		if (down > 0 && down < buttons.Length) {
			buttons [down].interactable = true;
		}
		if (up > 0 && up < buttons.Length) {
			buttons [up].interactable = true;
		}
	}

	//disaible all
	void disableAllButtons(){
		//desativa todos os buttons clicaveis
		for (int i = 1; i < buttons.Length; i++) {
			buttons[i].interactable = false;
		}

		//ativa os botoes que estao em uso
		foreach(int num in inUse){
			buttons [num].interactable = true;
		}
	}

	void changeSpriteButton(int position){
		SpriteState ss = new SpriteState();

		// Arrow sprite points from the new cell back toward myPosition, which must still hold the
		// previous cell.
		if (myPosition - 1 == position) {
			ss.disabledSprite = rigthButton;
		} else if (myPosition + 1 == position) {
			ss.disabledSprite = leftButton;
		} else if (myPosition - sizeBoard == position) {
			ss.disabledSprite = downButton;
		} else if (myPosition + sizeBoard == position) {
			ss.disabledSprite = upButton;
		}
		//seta apenas para manter a cor
		ss.pressedSprite = ss.disabledSprite;

		buttons [position].image.sprite = ss.pressedSprite;
		buttons [position].spriteState = ss;
	}

	void comeBackSprite(int position){
		SpriteState ss = new SpriteState();

		ss.pressedSprite = normalButtonPress;
		buttons [position].image.sprite = normalButton;
		buttons [position].spriteState = ss;
	}

	//calcula o melhor caminho
	int calcResult(){

		int linha = 0;
		// Row-major copy of the button numbers; the start and end corners stay 0, so the target
		// sum counts only the cells in between.
		int[,] matriz = new int[sizeBoard, sizeBoard];
		matriz [0, 0] = 0;
		matriz [sizeBoard - 1, sizeBoard - 1] = 0;

		for (int x = 0; x < buttons.Length; ) {
			for (int i = 0; i < sizeBoard; i++) {
				// Skips index 0 and the last index, whose button texts are never filled with board
				// numbers.
				if ((x + i) > 0 && (x + i) < (sizeBoard * sizeBoard) - 1) {
					matriz [linha, i] = int.Parse (buttons [x + i].GetComponentInChildren<Text> ().text);
				}
			}
			linha++;
			x = x + sizeBoard;
		}

		distance = new int[sizeBoard, sizeBoard];

		//deefina default distance
		for (int p = 0; p < sizeBoard; p++) {
			for (int s = 0; s < sizeBoard; s++) {
				// Half of int.MaxValue so adding a cell value to an unreached neighbour cannot
				// overflow into a negative number.
				distance [p, s] = int.MaxValue / 2;
			}
		}

		//set distance 0 with number value
		distance [0, 0] = matriz [0, 0];

		// Relaxes every cell sizeBoard*sizeBoard times from its four neighbours, so costs settle
		// even for paths that wind up or left; fewer passes could leave a non-minimal sum.
		for (int i = 0; i < (sizeBoard * sizeBoard); i++) {
			for (int j = 0; j < sizeBoard; j++) {
				for (int k = 0; k < sizeBoard; k++) {
					int smallestNeighbor = int.MaxValue / 2;
					smallestNeighbor = Mathf.Min (getDistance (k - 1, j), smallestNeighbor);
					smallestNeighbor = Mathf.Min (getDistance (k + 1, j), smallestNeighbor);
					smallestNeighbor = Mathf.Min (getDistance (k, j - 1), smallestNeighbor);
					smallestNeighbor = Mathf.Min (getDistance (k, j + 1), smallestNeighbor);
					distance [j, k] = Mathf.Min (matriz [j, k] + smallestNeighbor, distance [j, k]);
				}
			}
		}

		return distance [sizeBoard-1, sizeBoard-1];
	}

	int getDistance(int x, int y){
		// Out-of-board neighbours return the same large sentinel so they never win the minimum;
		// note distance is indexed [row, column] while the arguments are (column, row).
		if (y < 0 || y >= distance.GetLength (0) || x < 0 || x >= distance.GetLength (1)) {
			return int.MaxValue / 2;
		}
		return distance [y, x];
	}

	//pause the game
	public void setPause(bool pause){
		paused = pause;
	}

	//check mayPath with betterPath
	public void checkPath(){
		if (myPath == betterPath) {

			if (!challenge) {
				//activate congrats and off pause

				myRecord = PlayerPrefs.GetFloat ("Record" + Application.loadedLevelName);

				tagNewCasual.enabled = false;
				// A stored record of 0 means none yet, so the first win always sets it.
				if (timer < myRecord || myRecord == 0) {
					tagNewCasual.enabled = true;
					PlayerPrefs.SetFloat ("Record" + Application.loadedLevelName, timer);
					myRecord = timer;
					isRecord = true;
				}

				minutes = Mathf.Floor (timer / 60);
				seconds = Mathf.Floor (timer % 60);
				myTimerText.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");

				minutes = Mathf.Floor (myRecord / 60);
				seconds = Mathf.Floor (myRecord % 60);
				bestTimeText.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");

				//count plays casual for achievements
				playsCasual = PlayerPrefs.GetInt ("PlaysCasual");
				playsCasual++;
				PlayerPrefs.SetInt ("PlaysCasual", playsCasual);

				//set as wins level
				if (Application.loadedLevelName == "Easy") {
					PlayerPrefs.SetInt ("WinEasy", 1);
				}else if (Application.loadedLevelName == "Medium") {
					PlayerPrefs.SetInt ("WinMedium", 1);
				}else if (Application.loadedLevelName == "Hard") {
					PlayerPrefs.SetInt ("WinHard", 1);
				}else {
					PlayerPrefs.SetInt ("WinImpossible", 1);
				}

				GameObject obj = GameObject.Find ("_GM");
				obj.GetComponent<GameService> ().verifyAchievements ();

				this.GetComponent<BasicCommands>().CongratsOn();
			} else {
				//mode challenge - return new

				challengeObj.GetComponent<ChallengeScript> ().setScore (maxTime);
				// Carries the remaining countdown into the next level, so challenge time is shared
				// across levels.
				challengeObj.GetComponent<ChallengeScript> ().setActualTime (maxTime);

				myRecordChallenge = PlayerPrefs.GetInt ("RecordChallenge");

				myScoreClearText.text = "" + challengeObj.GetComponent<ChallengeScript> ().getScore();
				bestScoreClearText.text = "" + myRecordChallenge;
				
				this.GetComponent<BasicCommands>().ClearLevelOn();

			}

		} else {
			this.GetComponent<BasicCommands> ().ShakeScreen ();
			Handheld.Vibrate ();

			//comeback all board
			myPosition = 0;
			foreach (int num in inUse) {
				if (num != 0) {
					comeBackSprite (num);
					remove.Add (num);
				}
			}
			//remove dos casos desativados
			foreach (int num in remove) {
				inUse.Remove (num);
			}
			remove.Clear ();

			numbersInUse.Clear ();
			numbersInUse.Add (new Vector2(0,0));

			//remove from path sum
			myPath = 0;

			disableAllButtons ();
			setNeighbors (0);
		}
	}

	// acontece quando user pede auxilio
	public void callHelp(){

		GameObject GameManager = GameObject.Find ("_GM");
		GameManager.GetComponent<StartupADs> ().PlayAVideo ();

		helpText.enabled = true;
		helpText.text = " Sum Path: " + betterPath;

		helpText2.enabled = true;
		helpText2.text = " Your Path: " + myPath;

		this.GetComponent<BasicCommands> ().HelpBack ();
	}

	//set gameOver when time is out in challenge mode
	public void setGameOver(){

		myRecordChallenge = PlayerPrefs.GetInt ("RecordChallenge");

		tagNewChallenge.enabled = false;
		if (score > myRecordChallenge) {
			PlayerPrefs.SetInt ("RecordChallenge" , score);
			myRecordChallenge = score;
			tagNewChallenge.enabled = true;

			isRecord = true;

			GameObject GameManager = GameObject.Find ("_GM");
			GameManager.GetComponent<GameService>().submitScore(myRecordChallenge);
		}

		myScoreText.text = "" + challengeObj.GetComponent<ChallengeScript> ().getScore();
		bestScoreText.text = "" + myRecordChallenge;

		//count plays Challenge for achievements
		playsChallenge = PlayerPrefs.GetInt ("PlaysChallenge");
		playsChallenge++;
		PlayerPrefs.SetInt ("PlaysChallenge", playsChallenge);

		GameObject obj = GameObject.Find ("_GM");
		obj.GetComponent<GameService> ().verifyAchievements ();

		this.GetComponent<BasicCommands> ().GameOverOn ();
	}
}

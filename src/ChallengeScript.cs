/*
 * Holds challenge-mode state (mode flag, level, score and remaining seconds), which MainGame reads
 * when a board starts; PanelAnimation.Wait keeps this object across scene loads except when going
 * Home.
 */
using UnityEngine;

public class ChallengeScript : MonoBehaviour {

	//flag mode challenge
	public bool challenge;
	//level
	public int level;
	//score challenge
	public int score;
	//time actual in challenge
	private float actualTime;
	//set game level
	private string actualLevel;

	// Use this for initialization
	void Start () {
		newGame();
	}

	public void newGame()
	{
		challenge = true;
		level = 1;
		score = 0;
		actualTime = 180f;
		actualLevel = "easy";
	}

	public int getScore(){
		return score;
	}

	public void setScore(float myTime)
	{
		score++;
	}

	public string nextLevel()
	{
		// Levels 2 to 5 give "Easy", 6 to 10 "Medium", 11 to 15 "Hard", and above that
		// "Impossible"; the result is used as a scene name.
		level++;

		if (level<=5) {
			actualLevel = "Easy";
		} else if(level<=10) {
			actualLevel = "Medium";
		} else if(level<=15) {
			actualLevel = "Hard";
		} else {
			actualLevel = "Impossible";
		}

		return actualLevel;
	}

	public void setActualTime(float actualTime)
	{
		this.actualTime = actualTime;
	}

	public float getActualTime()
	{
		return actualTime;
	}
}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class PanelAnimation : MonoBehaviour {

	public GameObject panelAnimation;
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = panelAnimation.GetComponent<Animator> ();
	}

	public void ExitPanel(string scene)
	{
		SoundManager.instance.playButton ();

		anim.Play ("PanelSlideOut"); //anime botoes
		// A state played becomes the current one at the animator's next update, so update it now
		// to read the slide-out's length.
		anim.Update (0);

		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);

		StartCoroutine (Wait (stateInfo.length, scene));
	}

	//vai para casual
	public void ExitPanelCasual(string scene)
	{
		SoundManager.instance.playButton ();

		GameObject challenge = GameObject.Find ("Challenge");
		// Must be set before the game scene loads, since MainGame reads the flag in Start.
		challenge.GetComponent<ChallengeScript> ().challenge = false;

		anim.Play ("PanelSlideOut"); //anime botoes
		anim.Update (0);

		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);

		StartCoroutine (Wait (stateInfo.length, scene));
	}

	//vai para challenge
	public void ExitPanelChallenge(string scene){
		SoundManager.instance.playButton ();

		GameObject challenge = GameObject.Find ("Challenge");
		challenge.GetComponent<ChallengeScript> ().challenge = true;
		// Level starts at 1 because the first scene is chosen here, not by nextLevel.
		challenge.GetComponent<ChallengeScript> ().level = 1;
		challenge.GetComponent<ChallengeScript> ().score = 0;

		anim.Play ("PanelSlideOut"); //anime botoes
		anim.Update (0);

		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);

		StartCoroutine (Wait (stateInfo.length, scene));
	}

	//wait to change level
	public IEnumerator Wait(float seconds, string scene)
	{
		// Waits for the slide-out animation so the scene changes after it finishes.
		yield return new WaitForSeconds (seconds);

		//don't destroy challenge
		GameObject challenge = GameObject.Find ("Challenge");
		if (scene != "Home") {
			DontDestroyOnLoad (challenge);
		} else {
			Destroy (challenge);
		}

		Application.LoadLevel (scene);
	}
}

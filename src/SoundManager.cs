using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance ;

	public AudioSource source;

	/// <summary>
	/// The first instance is kept. A later duplicate destroys only this component, not its object.
	/// </summary>
	void Awake (){
		if (instance == null) {
			instance = this;
		} 
		else if (instance != null) {
			Destroy (this);
		}
		DontDestroyOnLoad (this);
	}

	public void playButton(){
		source.Play ();
	}

}

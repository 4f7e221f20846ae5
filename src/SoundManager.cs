using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance ;

	public AudioSource source;

	/// <summary>
	/// The first instance is kept. A later duplicate destroys its object, audio source and all.
	/// </summary>
	void Awake (){
		if (instance == null) {
			instance = this;
		} 
		else if (instance != null) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (this);
	}

	public void playButton(){
		source.Play ();
	}

}

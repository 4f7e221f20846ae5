using UnityEngine;

public class Tutorial : MonoBehaviour {

	void Awake(){
		//check if user has already do the login (will do at the first start)
		int logged = PlayerPrefs.GetInt ("Logged");
		if (logged != 0) {
			Application.LoadLevel ("Home");
		}
	}

	public void callGPGS ()
	{
		SoundManager.instance.playButton ();

		GameObject cameraMain = GameObject.Find ("Main Camera");

		cameraMain.GetComponent<GameService>().connectGPSG();

		PlayerPrefs.SetInt("Logged", 1);//salviamo il dato in memoria, fatto al primo avvio, non servira piu
		Application.LoadLevel("Home");
	}

}

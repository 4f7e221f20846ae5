using UnityEngine;

public class StartupADs : MonoBehaviour
{
	void Awake()
	{
		//Called when an advertisement finishes playing
		AdColony.OnVideoFinished = OnVideoFinished;
	
		//string array in case the application utilizes multiple zones
		AdColony.Configure("1.0", "YOUR_ADCOLONY_APP_ID", new string[] { "YOUR_ADCOLONY_ZONE_ID" });
	}

	public void PlayAVideo()
	{
		//If a video is available on the zone, play it
		if (AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID"))
		{
			Debug.Log("Play AdColony Video");
			AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
		}
		else
		{
			Debug.Log("Video Not Available");
		}
	}

	private void OnVideoFinished(bool ad_was_shown)
	{
		//This will trigger whenever an ad is finished playing
		Debug.Log("On Video Finished");
	}
}

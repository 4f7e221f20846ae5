// Stand-in for the AdColony video ad service: a configured zone always has a video, and showing it
// prints a line and reports the video as shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony {
	public static Action<bool> OnVideoFinished;
	static HashSet<string> zones = new HashSet<string> ();

	public static void Configure (string version, string appId, string[] zoneIds) {
		zones.UnionWith (zoneIds);
	}

	public static bool IsVideoAvailable (string zoneId) {
		return zones.Contains (zoneId);
	}

	public static void ShowVideoAd (string zoneId) {
		Engine.Print ("video ad: " + zoneId);
		OnVideoFinished (true);
	}
}

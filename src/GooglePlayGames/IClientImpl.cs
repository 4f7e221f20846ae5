/*
 * Lets the plugin build platform configuration and a token client, and request player stats for a
 * native client pointer through a status callback.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(bool reset);

		void GetPlayerStats(System.IntPtr apiClient,
		                    System.Action<GooglePlayGames.BasicApi.CommonStatusCodes,
		                    PlayGamesLocalUser.PlayerStats> callback);	
	}
}

using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// A listener for endpoint discovery events.
	/// </summary>
	public interface IDiscoveryListener
	{
		void OnEndpointFound(EndpointDetails discoveredEndpoint);

		/// <summary>
		/// A lost endpoint is reported by id only, so it is matched against earlier found details.
		/// </summary>
		void OnEndpointLost(string lostEndpointId);
	}
}

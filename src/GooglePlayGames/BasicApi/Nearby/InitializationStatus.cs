using GooglePlayGames.BasicApi.Nearby;

namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// Status codes for initializing a Nearby Connections connection.
	/// </summary>
	public enum InitializationStatus
	{
		/// <summary>
		/// No errors occurred while initializing.
		/// </summary>
		Success = 0,

		/// <summary>
		/// The user needs to install/update their Google Play services.
		/// </summary>
		VersionUpdateRequired = 1,

		/// <summary>
		/// An unexpected, probably unrecoverable error occurred internally in the nearby library.
		/// </summary>
		InternalError = 2
	}
}

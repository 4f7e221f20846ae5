using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Declares the event's visibility to other users
	/// </summary>
	public enum EventVisibility
	{
		/// <summary>
		/// Values start at 1, so default(EventVisibility), which is 0, names no member.
		/// </summary>
		Hidden = 1,
		Revealed = 2
	}
}

namespace GooglePlayGames.BasicApi.Quests
{
	/// <summary>
	/// Quest accept status values returned at time of accepting a quest by the user.
	/// </summary>
	public enum QuestAcceptStatus
	{
		
		/// <summary>
		/// Quest was successfully accepted.
		/// </summary>
		Success = 0,
		
		/// <summary>
		/// Accept was rejected due to bad input.
		/// </summary>
		BadInput = 1,
		
		/// <summary>
		/// An unexpected error occurred internally.
		/// </summary>
		InternalError = 2,
		
		/// <summary>
		/// User was not authorized to accept this quest.
		/// </summary>
		NotAuthorized = 3,
		
		/// <summary>
		/// An operation timed out, which may not be an error.
		/// </summary>
		Timeout = 4,
		
		/// <summary>
		/// Quest was valid but is no longer available, possibly because it reached the maximum number accepted.
		/// </summary>
		QuestNoLongerAvailable = 5,
		
		/// <summary>
		/// Quest was still upcoming, and so was not available to accept yet.
		/// </summary>
		QuestNotStarted = 6,
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Success is the only positive value and every error is negative, so status &gt; 0 tests
	/// success. Zero is not a member.
	/// </summary>
	public enum SavedGameRequestStatus
	{
		/// <summary>
		/// The operation succeeded for the expected reasons.
		/// </summary>
		Success = 1,

		/// <summary>
		/// The operation timed out while waiting for a response.
		/// </summary>
		TimeoutError = -1,

		/// <summary>
		/// An internal system error occurred while handling the response.
		/// </summary>
		InternalError = -2,

		/// <summary>
		/// The user is not authenticated.
		/// </summary>
		AuthenticationError = -3,

		/// <summary>
		/// The request was invalid - likely includes incorrect values for two or
		/// more parameters (if a single value was incorrect, a
		/// BadInputStatus.InputFailure value would be returned instead).
		/// </summary>
		BadInputError = -4
	}
}

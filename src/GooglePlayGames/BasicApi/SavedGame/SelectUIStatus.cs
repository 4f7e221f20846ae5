namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Positive values are outcomes, including the user closing the UI. The negative codes differ
	/// from SavedGameRequestStatus, for example -1 versus -2 for timeout.
	/// </summary>
	public enum SelectUIStatus
	{
		/// <summary>
		/// A saved game has been selected in the UI.
		/// </summary>
		SavedGameSelected = 1,

		/// <summary>
		/// The UI was closed by the user.
		/// </summary>
		UserClosedUI = 2,

		/// <summary>
		/// An internal error occurred when handling the response.
		/// </summary>
		InternalError = -1,

		/// <summary>
		/// The operation timed out while waiting for a response.
		/// </summary>
		TimeoutError = -2,

		/// <summary>
		/// The user is not authenticated.
		/// </summary>
		AuthenticationError = -3,

		/// <summary>
		/// The request was invalid.
		/// </summary>
		BadInputError = -4
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Time span for leaderboard scores.
	/// </summary>
	public enum LeaderboardTimeSpan
	{
		/// <summary>
		/// Daily leaderboard scores.
		/// </summary>
		Daily = 1,

		/// <summary>
		/// Weekly leaderboard scores.
		/// </summary>
		Weekly = 2,

		/// <summary>
		/// All-time leaderboard scores.
		/// </summary>
		AllTime = 3,
	}

	/// <summary>
	/// Leaderboard collection identifier
	/// </summary>
	public enum LeaderboardCollection
	{
		/// <summary>
		/// Scores collected by the player.
		/// </summary>
		Public = 1,

		/// <summary>
		/// Scores collected by the player and their friends.
		/// </summary>
		Social = 2,
	}

	/// <summary>
	/// Which user to center the leaderboard on (in the UI)
	/// </summary>
	public enum LeaderboardStart
	{
		/// <summary>
		/// Starts the leaderboard display at the top of the list (player is ignored)
		/// </summary>
		TopScores = 1,

		/// <summary>
		/// Starts the leaderboard display at the player's score
		/// </summary>
		PlayerCentered = 2,
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Opening strategy to use in the presence of a conflict (for open calls which
	/// take a ConflictResolutionStrategy object).
	/// </summary>
	public enum ConflictResolutionStrategy
	{
		/// <summary>
		/// UseLongestPlaytime is 0, so it is the default value.
		/// </summary>
		UseLongestPlaytime = 0,
		UseOriginal = 1,
		UseUnmerged = 2,
	}
}

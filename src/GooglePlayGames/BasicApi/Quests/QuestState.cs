namespace GooglePlayGames.BasicApi.Quests
{
	/// <summary>
	/// Values run 1 to 6. Zero, the default of an unset field, is not a valid state.
	/// </summary>
	public enum QuestState
	{
		/**
		 * The quest is upcoming and not yet available for the player to accept.
		 */
		Upcoming = 1,
		/**
		 * Open quests are eligible to be accepted by the player.
		 */
		Open = 2,
		/**
		 * The player has accepted an open quest, and is participating in it.
		 */
		Accepted = 3,
		/**
		 * An accepted quest where the player has completed the full progress requirements.
		 */
		Completed = 4,
		/**
		 * An open or accepted quest which is no longer available to be completed by the player.
		 */
		Expired = 5,
		/**
		 * An accepted quest which is now failed due to expiration.
		 */
		Failed = 6,
	}

}

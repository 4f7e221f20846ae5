namespace GooglePlayGames.BasicApi.Quests
{
	/// <summary>
	/// Only 0 is success. Codes 0 to 4 match QuestAcceptStatus, while 5 and 6 carry claim-specific
	/// meanings.
	/// </summary>
	public enum QuestClaimMilestoneStatus
	{
		
		/**
		 * No error occurred.
		 */
		Success = 0,
		/**
		 * The input provided to the call was otherwise not valid.
		 */
		BadInput = 1,
		/**
		 * An unexpected error occurred internally in the SDK. A future SDK release
		 * may fix this if it is a bug.
		 */
		InternalError = 2,
		/**
		 * The player is not authorized to do this action on this quest.
		 */
		NotAuthorized = 3,
		/**
		 * A blocking operation timed out. This may not be an error -- the call may
		 * need to be retried later.
		 */
		Timeout = 4,
		/**
		 * The requested milestone has already been claimed by the user.
		 */
		MilestoneAlreadyClaimed = 5,
		/**
		 * The claim was for another reason rejected by the server.
		 */
		MilestoneClaimFailed = 6,
	}
}

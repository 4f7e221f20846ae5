/// <summary>
/// Holds achievement and leaderboard IDs.
/// </summary>
public static class GPGSIds
{
	/// <summary>
	/// Being const, each value is copied into every assembly that reads it, so changing one means
	/// rebuilding those callers.
	/// </summary>
	public const string achievement_100_casual_game = "YOUR_ACHIEVEMENT_100_CASUAL_GAME_ID";
	public const string achievement_win_easy = "YOUR_ACHIEVEMENT_WIN_EASY_ID";
	public const string achievement_win_medium = "YOUR_ACHIEVEMENT_WIN_MEDIUM_ID";
	public const string achievement_win_hard = "YOUR_ACHIEVEMENT_WIN_HARD_ID";
	public const string achievement_50_challenge_game = "YOUR_ACHIEVEMENT_50_CHALLENGE_GAME_ID";
	public const string achievement_1_challenge_game = "YOUR_ACHIEVEMENT_1_CHALLENGE_GAME_ID";
	public const string achievement_10_challenge_game = "YOUR_ACHIEVEMENT_10_CHALLENGE_GAME_ID";
	public const string achievement_10_casual_game = "YOUR_ACHIEVEMENT_10_CASUAL_GAME_ID";
	public const string achievement_50_casual_game = "YOUR_ACHIEVEMENT_50_CASUAL_GAME_ID";
	public const string achievement_like_facebook = "YOUR_ACHIEVEMENT_LIKE_FACEBOOK_ID";
	public const string achievement_win_impossible = "YOUR_ACHIEVEMENT_WIN_IMPOSSIBLE_ID";
	public const string achievement_100_challenge_game = "YOUR_ACHIEVEMENT_100_CHALLENGE_GAME_ID";

	/// <summary>
	/// The only leaderboard ID here; every other constant is an achievement ID.
	/// </summary>
	public const string leaderboard_challenge_mode = "YOUR_LEADERBOARD_CHALLENGE_MODE_ID";
}

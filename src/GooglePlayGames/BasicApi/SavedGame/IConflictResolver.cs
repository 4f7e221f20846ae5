namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Allow the developer to choose which data/metadata for a given saved game
	/// is used in a conflict.
	/// </summary>
	public interface IConflictResolver
	{
		/// <summary>
		/// Chooses the metadata to use in manual conflict resolution.
		/// </summary>
		/// <param name="chosenMetadata">Metadata to use.</param>
		void ChooseMetadata(ISavedGameMetadata chosenMetadata);
	}
}

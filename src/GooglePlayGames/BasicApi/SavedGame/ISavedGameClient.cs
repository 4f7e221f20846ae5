using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Delegate used when handling conflicts in a saved game via manual resolution.
	/// </summary>
	/// <param name="resolver">used to choose between original and unmerged.
	/// </param>
	/// <param name="original">The original metadata when this version of the file was loaded.
	/// </param>
	/// <param name="originalData">
	/// The data from the original metadata. If this is null, you must call
	/// IConflictResolver.ChooseOriginal before the metadata will be available from
	/// the system.
	/// </param>
	/// <param name="unmerged">The metadata with the last committed local changes.</param>
	/// <param name="unmergedData">
	/// The data from the unmerged metadata. If this is null, you must call
	/// IConflictResolver.ChooseUnmerged before the metadata will be available from
	/// the system.
	/// </param>
	public delegate void ConflictCallback(IConflictResolver resolver,
	                                      ISavedGameMetadata original, byte[] originalData,
	                                      ISavedGameMetadata unmerged, byte[] unmergedData);

	/// <summary>
	/// Saved game client which provides the implementation to manage Saved Games.
	/// </summary>
	public interface ISavedGameClient
	{

		/// <summary>Open a saved game using a strategy to resolve conflicts automatically.
		/// </summary>
		/// <param name="filename">Filename of the saved game to open.</param>
		/// <param name="source">Source from which to read the data.</param>
		/// <param name="resolutionStrategy">Resolution strategy to use to resolve conflicts</param>
		/// <param name="callback">
		/// Callback upon completion.  ISavedGameMetadata will only be open if the
		/// request was successful.
		/// </param>
		void OpenWithAutomaticConflictResolution(string filename, DataSource source,
		                                         ConflictResolutionStrategy resolutionStrategy,
		                                         System.Action<SavedGameRequestStatus,
		                                             ISavedGameMetadata> callback);

		/// <summary>Open a saved game and handle conflicts manually.</summary>
		/// <param name="filename">Filename of the saved game to open.</param>
		/// <param name="source">Source from which to read the data.</param>
		/// <param name="prefetchDataOnConflict">
		/// Prefetch the data in the conflict resolver if true.
		/// </param>
		/// <param name="conflictCallback">
		/// Callback to call if a conflict is detected to allow manual resolution.
		/// </param>
		/// <param name="completedCallback">
		/// Callback upon completion.  ISavedGameMetadata will be null if the save could
		/// not be opened or the conflict could not be handled.
		/// </param>
		void OpenWithManualConflictResolution(string filename, DataSource source,
		                           bool prefetchDataOnConflict,
		                           ConflictCallback conflictCallback,
		                           Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

		/// <summary>Call this once you have the metadata open to read the data.</summary>
		/// <param name="metadata">Metadata for the saved game.  This must be open.</param>
		/// <param name="completedCallback">
		/// Callback upon completion.  Passes in an OperationStatus and an array of bytes
		/// read from the file.  Array parameter will be null if the read wasn't successful.
		/// </param>
		void ReadBinaryData(ISavedGameMetadata metadata,
		                    System.Action<SavedGameRequestStatus, byte[]> completedCallback);

		/// <summary>
		/// Displays the saved games UI and allows the user to select a saved game or
		/// create a new saved game.
		/// </summary>
		/// <param name="uiTitle">
		/// Title to display on the saved games UI.
		/// </param>
		/// <param name="maxDisplayedSavedGames">
		/// Maximum number of saved games to display/allow.  Must be &gt;= 1.
		/// </param>
		/// <param name="showCreateSaveUI">
		/// If true, show UI to allow the user to create a new save game.
		/// </param>
		/// <param name="showDeleteSaveUI">
		/// If true, show UI to allow the user to delete saved games.  THIS TURNS OFF A
		/// CONFIRMATION PROMPT WHICH ASKS "Are you sure?".
		/// </param>
		/// <param name="callback">
		/// Called with the selected saved game.
		/// </param>
		void ShowSelectSavedGameUI(string uiTitle,
		                uint maxDisplayedSavedGames,
		                bool showCreateSaveUI,
		                bool showDeleteSaveUI,
		                System.Action<SelectUIStatus, ISavedGameMetadata> callback);

		/// <summary>
		/// Write the new data and commit the metadata, resolving conflicts in the
		/// process of commiting.
		/// </summary>
		/// <param name="metadata">
		/// Metadata for the saved game.  This must be open.
		/// </param>
		/// <param name="updateForMetadata">
		/// Update to the metadata (ignored if null).
		/// </param>
		/// <param name="updatedBinaryData">
		/// New data to write for the saved game (will overwrite existing data and mark
		/// the data as unchanged from the cloud).
		/// </param>
		/// <param name="callback">
		/// Called with the save operation status and the resultant metadata (null if
		/// the call fails).
		/// </param>
		void CommitUpdate(ISavedGameMetadata metadata,
		                  SavedGameMetadataUpdate updateForMetadata,
		                  byte[] updatedBinaryData,
		                  Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

		/// <summary>
		/// Fetch the list of saved games which correspond to this application (as
		/// defined by a combination of the Google Play Game Services project ID
		/// and the Android package name.
		/// </summary>
		/// <param name="callback">
		/// Called with any error status and a list of corresponding saved game
		/// metadata.
		/// </param>
		void FetchAllSavedGames(DataSource source,
		                        System.Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

		/// <summary>
		/// Schedule the saved game to be deleted.
		/// </summary>
		/// <param name="metadata">
		/// Metadata for the saved game.  Must be open.
		/// </param>
		void Delete(ISavedGameMetadata metadata);
	}
}

/*
 * Exposes a saved game's details read-only; IsOpen reports whether it may be passed to client
 * calls that need an open save.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Saved game metadata interface.
	/// </summary>
	public interface ISavedGameMetadata
	{
		bool IsOpen { get; }

		string Filename { get; }

		string Description { get; }

		string CoverImageURL { get; }

		TimeSpan TotalTimePlayed { get; }

		DateTime LastModifiedTimestamp { get; }
	}
}

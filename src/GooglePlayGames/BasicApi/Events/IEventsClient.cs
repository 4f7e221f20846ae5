using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// A client for accessing the Event API.
	/// This client allows games to submit incremental event data which will be aggregated
	/// and displayed via the games dashboard.
	/// </summary>
	public interface IEventsClient
	{
		/// <summary>
		/// Results arrive through the callback together with a ResponseStatus, not as return
		/// values.
		/// </summary>
		void FetchAllEvents(DataSource source,
			Action<ResponseStatus, List<IEvent>> callback);
		
		void FetchEvent(DataSource source, string eventId,
			Action<ResponseStatus, IEvent> callback);
		
		/// <summary>
		/// uint rules out negative increments.
		/// </summary>
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}

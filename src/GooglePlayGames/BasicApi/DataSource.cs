namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Source of data (cache or network) for API methods supporting these options.
	/// </summary>
	public enum DataSource
	{
		/// <summary>
		/// Retrieve data from cache or network, as needed.
		/// </summary>
		ReadCacheOrNetwork,
		
		/// <summary>
		/// Retrieve data from network only. Requires the user to be online.
		/// </summary>
		ReadNetworkOnly,
	}
}

using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.Native.PInvoke;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// A listener for access on receiving messages from other devices as
	/// well as remote connection status.
	/// </summary>
	public interface IMessageListener
	{
		/// <summary>
		/// Raised when a a message is received from another connected device.
		/// </summary>
		/// <param name="remoteEndpointId">Remote endpoint identifier.</param>
		/// <param name="data">Data.</param>
		/// <param name="isReliableMessage">If set to <c>true</c> is reliable message.</param>
		void OnMessageReceived(string remoteEndpointId, byte[] data,
			bool isReliableMessage);

		/// <summary>
		/// Raised when a remote endpoint is disconnected with this local client.
		/// </summary>
		/// <param name="remoteEndpointId">Remote endpoint identifier.</param>
		void OnRemoteEndpointDisconnected(string remoteEndpointId);
	}
}

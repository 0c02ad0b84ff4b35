/*
 * Runs one Play Games connection for an activity. setup builds the GoogleApiClient with this
 * object as its connection and failure callbacks, and onStart and onStop connect and disconnect it
 * along with the activity. The callbacks pass success or failure on to the listener. setup must
 * come before onStart, onStop, signOut and beginUserInitiatedSignIn, which use the client without
 * a null check. A suspended connection is reconnected at once, and a failed one is reported with
 * no attempt to resolve it.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.OS;
using Android.Util;

namespace GuessBinaryAndroidApp.Helper.BaseGameUtils
{
	/// <summary>
	/// Holds one GoogleApiClient for Play Games and reports sign-in results to its listener.
	/// </summary>
	public class GameHelper : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
	{
		public const int CLIENT_GAMES = 0x01;

		const string TAG = "GameHelper";

		Activity activity;
		int requestedClients;
		bool debugLog;
		GoogleApiClient apiClient;
		IGameHelperListener listener;

		public GameHelper (Activity activity, int clientsToUse)
		{
			this.activity = activity;
			requestedClients = clientsToUse;
		}

		public void enableDebugLog (bool enabled)
		{
			debugLog = enabled;
		}

		/// <summary>
		/// Builds the client; call it once, before onStart.
		/// </summary>
		public void setup (IGameHelperListener listener)
		{
			this.listener = listener;
			var builder = new GoogleApiClient.Builder (activity).AddConnectionCallbacks (this).AddOnConnectionFailedListener (this);
			// With clientsToUse 0x01, 0x01 & CLIENT_GAMES is 1, so the Games API and its scope are
			// added; with 0 the client is built with no API.
			if ((requestedClients & CLIENT_GAMES) != 0) {
				builder.AddApi (GamesClass.API).AddScope (GamesClass.ScopeGames);
			}
			apiClient = builder.Build ();
		}

		public GoogleApiClient getApiClient ()
		{
			return apiClient;
		}

		public void onStart (Activity activity)
		{
			this.activity = activity;
			DebugLog ("onStart: connecting");
			apiClient.Connect ();
		}

		public void onStop ()
		{
			DebugLog ("onStop: disconnecting");
			apiClient.Disconnect ();
		}

		public bool isSignedIn ()
		{
			return apiClient != null && apiClient.IsConnected;
		}

		public void beginUserInitiatedSignIn ()
		{
			if (!apiClient.IsConnected) {
				apiClient.Connect ();
			}
		}

		public void signOut ()
		{
			if (apiClient.IsConnected) {
				// SignOut needs the connection, so it runs before Disconnect; on a client that is
				// not connected, nothing happens.
				GamesClass.SignOut (apiClient);
				apiClient.Disconnect ();
			}
		}

		/// <summary>
		/// Every activity result passes through here; this helper starts no resolution activity, so
		/// none of them is its own.
		/// </summary>
		public void onActivityResult (int requestCode, int responseCode, Intent intent)
		{
			DebugLog ("onActivityResult: " + requestCode + ", " + responseCode);
		}

		public void OnConnected (Bundle connectionHint)
		{
			DebugLog ("onConnected");
			listener?.OnSignInSucceeded ();
		}

		public void OnConnectionSuspended (int cause)
		{
			DebugLog ("onConnectionSuspended: " + cause);
			// Reconnects at every suspension, with no delay or limit.
			apiClient.Connect ();
		}

		public void OnConnectionFailed (ConnectionResult result)
		{
			DebugLog ("onConnectionFailed: " + result.ErrorCode);
			listener?.OnSignInFailed ();
		}

		void DebugLog (string message)
		{
			if (debugLog) {
				Log.Debug (TAG, message);
			}
		}
	}
}

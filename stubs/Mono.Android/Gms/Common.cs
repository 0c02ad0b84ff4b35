// Stand-in for Google Play services (not the real binding): Android.Gms.Common, .Common.Data, .Common.Apis.
// A GoogleApiClient connects on the virtual clock and always succeeds; pending results are delivered
// on the virtual clock (at the next Advance, i.e. when the device settles).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Host;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;

		public ConnectionResult (int errorCode) { ErrorCode = errorCode; }

		public int ErrorCode { get; }
	}

	public static class GooglePlayServicesUtil
	{
		/// <summary>The stand-in device always has Play services.</summary>
		public static int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;
	}
}

namespace Android.Gms.Common.Data
{
	/// <summary>A list of results; the data is managed memory, so Release has nothing to free.</summary>
	public abstract class DataBuffer : Java.Lang.Object
	{
		protected readonly List<Java.Lang.Object> Items;

		protected DataBuffer (IEnumerable<Java.Lang.Object> items) { Items = new List<Java.Lang.Object> (items); }

		public int Count => Items.Count;

		public Java.Lang.Object Get (int position) => Items [position];

		public void Release () { }
	}
}

namespace Android.Gms.Common.Apis
{
	public class Api : Java.Lang.Object
	{
		public Api (string name) { }
	}

	public class Scope : Java.Lang.Object
	{
		public Scope (string uri) { }
	}

	/// <summary>The result of calls that only report success (e.g. sign-out).</summary>
	public class Statuses : Java.Lang.Object
	{
		public Statuses (int statusCode) { StatusCode = statusCode; }
		public int StatusCode { get; }
	}

	public interface IResultCallback : IJavaObject
	{
		void OnResult (Java.Lang.Object result);
	}

	public interface IPendingResult
	{
		void SetResultCallback (IResultCallback callback);
		void Cancel ();
	}

	/// <summary>A result computed at request time and handed to the callback on the virtual clock.</summary>
	internal sealed class PendingResult : IPendingResult
	{
		readonly Java.Lang.Object result;
		object scheduled;
		bool canceled;

		public PendingResult (Java.Lang.Object result) { this.result = result; }

		public void SetResultCallback (IResultCallback callback)
		{
			if (canceled || callback == null)
				return;
			scheduled = VirtualClock.Schedule (0, () => {
				scheduled = null;
				callback.OnResult (result);
			});
		}

		public void Cancel ()
		{
			canceled = true;
			if (scheduled != null)
				VirtualClock.Cancel (scheduled);
			scheduled = null;
		}
	}

	public class GoogleApiClient : Java.Lang.Object
	{
		public interface IConnectionCallbacks
		{
			void OnConnected (Android.OS.Bundle connectionHint);
			void OnConnectionSuspended (int cause);
		}

		/// <summary>Never called by the stand-in: its connection does not fail.</summary>
		public interface IOnConnectionFailedListener
		{
			void OnConnectionFailed (ConnectionResult result);
		}

		readonly List<IConnectionCallbacks> connectionCallbacks;
		object pendingConnect;

		GoogleApiClient (Builder builder)
		{
			connectionCallbacks = new List<IConnectionCallbacks> (builder.ConnectionCallbacks);
		}

		public bool IsConnected { get; private set; }

		/// <summary>Connects asynchronously (on the virtual clock); the stand-in sign-in always succeeds.</summary>
		public void Connect ()
		{
			if (IsConnected || pendingConnect != null)
				return;
			pendingConnect = VirtualClock.Schedule (0, () => {
				pendingConnect = null;
				IsConnected = true;
				foreach (var callback in connectionCallbacks.ToArray ())
					callback.OnConnected (null);
			});
		}

		public void Disconnect ()
		{
			if (pendingConnect != null)
				VirtualClock.Cancel (pendingConnect);
			pendingConnect = null;
			IsConnected = false;
		}

		public class Builder
		{
			internal readonly List<IConnectionCallbacks> ConnectionCallbacks = new List<IConnectionCallbacks> ();

			public Builder (Context context) { }

			public Builder AddConnectionCallbacks (IConnectionCallbacks callbacks)
			{
				ConnectionCallbacks.Add (callbacks);
				return this;
			}

			/// <summary>Accepted; the stand-in's connection does not fail.</summary>
			public Builder AddOnConnectionFailedListener (IOnConnectionFailedListener listener) => this;

			/// <summary>Accepted; the stand-in serves only the Games API.</summary>
			public Builder AddApi (Api api) => this;

			public Builder AddScope (Scope scope) => this;

			public GoogleApiClient Build () => new GoogleApiClient (this);
		}

		/// <summary>Throws like the real client when used before it is connected.</summary>
		internal static void RequireConnected (GoogleApiClient client)
		{
			if (client == null || !client.IsConnected)
				throw new InvalidOperationException ("GoogleApiClient is not connected yet.");
		}
	}
}

// Stand-in for Mono.Android (not the real binding): Android.Media. No sound comes out: playing records
// "sound NAME" / "music NAME" through Host.AppHost.Record; a sound loads on the next clock step, a music
// track "plays" for TrackMillis of virtual time and then raises Completion.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;

namespace Android.Media
{
	public enum Stream
	{
		VoiceCall = 0,
		System = 1,
		Ring = 2,
		Music = 3,
		Alarm = 4,
		Notification = 5,
	}

	public class MediaPlayer : Java.Lang.Object
	{
		/// <summary>How long a track lasts on the virtual clock (the stand-in has no audio files to measure).</summary>
		public const long TrackMillis = 120000;

		readonly string name;
		object completion;
		bool released;

		MediaPlayer (string name)
		{
			this.name = name;
		}

		public bool IsPlaying { get; private set; }

		public event EventHandler Completion;

		/// <summary>A player for a raw resource (null if there is no such resource, as on a device).</summary>
		public static MediaPlayer Create (Context context, int resid)
		{
			string resource = Host.AppHost.NameOf (resid, "raw");
			return resource == null ? null : new MediaPlayer (resource.Substring (resource.IndexOf ('/') + 1));
		}

		/// <summary>No sound comes out, so the volume is not kept.</summary>
		public void SetVolume (float leftVolume, float rightVolume) { }

		public void Start ()
		{
			if (released)
				throw new InvalidOperationException ("MediaPlayer used after Release");
			if (IsPlaying)
				return;
			IsPlaying = true;
			Host.AppHost.Record ("music", name);
			completion = Host.VirtualClock.Schedule (TrackMillis, () => {
				completion = null;
				IsPlaying = false;
				Completion?.Invoke (this, EventArgs.Empty);
			});
		}

		public void Stop ()
		{
			StopTrack ();
		}

		void StopTrack ()
		{
			if (completion != null)
				Host.VirtualClock.Cancel (completion);
			completion = null;
			IsPlaying = false;
		}

		public void Release ()
		{
			StopTrack ();
			released = true;
		}
	}

	public class SoundPool : Java.Lang.Object
	{
		readonly Dictionary<int, string> samples = new Dictionary<int, string> ();
		readonly HashSet<int> loaded = new HashSet<int> ();
		readonly Dictionary<int, int> streams = new Dictionary<int, int> ();
		int nextStream = 1;
		bool released;

		public SoundPool (int maxStreams, Stream streamType, int srcQuality) { }

		public event EventHandler<LoadCompleteEventArgs> LoadComplete;

		/// <summary>Loads a raw resource: returns its sample id now; LoadComplete follows on the next clock step.</summary>
		public int Load (Context context, int resId, int priority)
		{
			string resource = Host.AppHost.NameOf (resId, "raw") ?? resId.ToString (CultureInfo.InvariantCulture);
			int sampleId = samples.Count + 1;
			samples [sampleId] = resource.Substring (resource.IndexOf ('/') + 1);
			Host.VirtualClock.Schedule (0, () => {
				if (released)
					return;
				loaded.Add (sampleId);
				LoadComplete?.Invoke (this, new LoadCompleteEventArgs (sampleId, 0));
			}, this);
			return sampleId;
		}

		/// <summary>Plays a loaded sample (records "sound NAME"); 0 if it is not loaded.</summary>
		public int Play (int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			if (released || !loaded.Contains (soundID))
				return 0;
			Host.AppHost.Record ("sound", samples [soundID]);
			int stream = nextStream++;
			streams [stream] = soundID;
			return stream;
		}

		public void Stop (int streamID)
		{
			streams.Remove (streamID);
		}

		public void Release ()
		{
			released = true;
			Host.VirtualClock.Cancel (this);
			streams.Clear ();
			loaded.Clear ();
		}

		public class LoadCompleteEventArgs : EventArgs
		{
			public LoadCompleteEventArgs (int sampleId, int status)
			{
				SampleId = sampleId;
				Status = status;
			}

			public int SampleId { get; }

			public int Status { get; }
		}

		public class Builder : Java.Lang.Object
		{
			int maxStreams = 1;

			public Builder () { }

			public Builder SetMaxStreams (int maxStreams)
			{
				this.maxStreams = maxStreams;
				return this;
			}

			public SoundPool Build () => new SoundPool (maxStreams, Stream.Music, 0);
		}
	}
}

// Stand-in host (not an Android API): the one virtual clock that Handler posts, animations, animators
// and alarms run on. Time moves only when the device advances it.
using System;
using System.Collections.Generic;

namespace Host
{
	public static class VirtualClock
	{
		sealed class Entry
		{
			public long Due;
			public long Seq;
			public Action Action;
			public object Owner;
		}

		static readonly List<Entry> entries = new List<Entry> ();
		static long seq;

		/// <summary>Milliseconds since the epoch; starts at the real time when the host starts.</summary>
		public static long NowMillis { get; private set; } = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();

		/// <summary>Runs <paramref name="action"/> when the clock has advanced by <paramref name="delayMs"/>; returns a handle for Cancel.</summary>
		public static object Schedule (long delayMs, Action action, object owner = null)
		{
			var e = new Entry { Due = NowMillis + Math.Max (0, delayMs), Seq = seq++, Action = action, Owner = owner };
			lock (entries)
				entries.Add (e);
			return e;
		}

		/// <summary>Cancels a handle returned by Schedule, or everything scheduled for that owner.</summary>
		public static void Cancel (object ownerOrHandle)
		{
			if (ownerOrHandle == null)
				return;
			lock (entries)
				entries.RemoveAll (e => ReferenceEquals (e, ownerOrHandle) || Equals (e.Owner, ownerOrHandle));
		}

		/// <summary>Moves the clock forward, running what falls due in time order (also what gets scheduled meanwhile).</summary>
		public static void Advance (long ms)
		{
			long target = NowMillis + Math.Max (0, ms);
			int guard = 0;
			while (guard++ < 200000) {
				Entry next = null;
				lock (entries) {
					foreach (var e in entries)
						if (e.Due <= target && (next == null || e.Due < next.Due || (e.Due == next.Due && e.Seq < next.Seq)))
							next = e;
					if (next != null)
						entries.Remove (next);
				}
				if (next == null)
					break;
				if (next.Due > NowMillis)
					NowMillis = next.Due;
				try {
					next.Action ();
				} catch (Exception ex) {
					AppHost.ReportError (ex);
				}
			}
			NowMillis = target;
		}

		/// <summary>Drops everything scheduled (a fresh device).</summary>
		public static void Reset ()
		{
			lock (entries)
				entries.Clear ();
		}
	}
}

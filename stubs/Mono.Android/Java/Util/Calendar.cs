// Stand-in for Mono.Android (not the real binding): Java.Util.Calendar and TimeZone on the host's virtual clock.
using System;

namespace Java.Util
{
	public enum CalendarField
	{
		DayOfMonth = 5,
	}

	public class TimeZone : Java.Lang.Object
	{
		TimeZone (TimeZoneInfo info)
		{
			Info = info;
		}

		internal TimeZoneInfo Info { get; }

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);
	}

	public class Calendar : Java.Lang.Object
	{
		TimeZone zone;

		Calendar (TimeZone zone)
		{
			this.zone = zone;
			TimeInMillis = Host.VirtualClock.NowMillis;
		}

		/// <summary>Now on the virtual clock, in that zone.</summary>
		public static Calendar GetInstance (TimeZone zone) => new Calendar (zone);

		public long TimeInMillis { get; set; }

		DateTimeOffset Local => TimeZoneInfo.ConvertTime (DateTimeOffset.FromUnixTimeMilliseconds (TimeInMillis), zone.Info);

		/// <summary>Moves by whole days, keeping the wall-clock time across a daylight-saving change, as Java's calendar does.</summary>
		public void Add (CalendarField field, int amount)
		{
			var t = Local.AddDays (amount);
			var wall = new DateTime (t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond, DateTimeKind.Unspecified);
			TimeInMillis = new DateTimeOffset (wall, zone.Info.GetUtcOffset (wall)).ToUnixTimeMilliseconds ();
		}
	}
}

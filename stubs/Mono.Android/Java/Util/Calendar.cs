// Stand-in for Mono.Android (not the real binding): Java.Util.Calendar and TimeZone on the host's virtual clock.
using System;

namespace Java.Util
{
	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		DayOfMonth = 5,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	public class TimeZone : Java.Lang.Object
	{
		TimeZone (TimeZoneInfo info)
		{
			Info = info;
		}

		internal TimeZoneInfo Info { get; }

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);

		public string ID => Info.Id;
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

		public static Calendar Instance => new Calendar (TimeZone.Default);

		public long TimeInMillis { get; set; }

		DateTimeOffset Local => TimeZoneInfo.ConvertTime (DateTimeOffset.FromUnixTimeMilliseconds (TimeInMillis), zone.Info);

		public void Add (CalendarField field, int amount)
		{
			var t = Local;
			switch (field) {
			case CalendarField.Year: t = t.AddYears (amount); break;
			case CalendarField.Month: t = t.AddMonths (amount); break;
			case CalendarField.DayOfMonth: t = t.AddDays (amount); break;
			case CalendarField.HourOfDay: t = t.AddHours (amount); break;
			case CalendarField.Minute: t = t.AddMinutes (amount); break;
			case CalendarField.Second: t = t.AddSeconds (amount); break;
			case CalendarField.Millisecond: t = t.AddMilliseconds (amount); break;
			}
			// Days keep the wall-clock time across a daylight-saving change, as Java's calendar does.
			var wall = new DateTime (t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond, DateTimeKind.Unspecified);
			if (field != CalendarField.HourOfDay && field != CalendarField.Minute && field != CalendarField.Second && field != CalendarField.Millisecond)
				t = new DateTimeOffset (wall, zone.Info.GetUtcOffset (wall));
			TimeInMillis = t.ToUnixTimeMilliseconds ();
		}

		public int Get (CalendarField field)
		{
			var t = Local;
			switch (field) {
			case CalendarField.Year: return t.Year;
			case CalendarField.Month: return t.Month - 1;
			case CalendarField.DayOfMonth: return t.Day;
			case CalendarField.HourOfDay: return t.Hour;
			case CalendarField.Minute: return t.Minute;
			case CalendarField.Second: return t.Second;
			default: return t.Millisecond;
			}
		}
	}
}

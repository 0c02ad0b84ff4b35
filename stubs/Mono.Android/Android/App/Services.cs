// Stand-in for Mono.Android (not the real binding): services, alarms, pending intents and notifications.
// Alarms run on the host's virtual clock; notifications are recorded and the last one can be tapped.
using System;
using Android.Content;
using Android.Graphics;

namespace Android.App
{
	public abstract class Service : Context
	{
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
	}

	public abstract class IntentService : Service
	{
		protected IntentService (string name)
		{
			Name = name;
		}

		public string Name { get; }

		protected abstract void OnHandleIntent (Intent intent);

		/// <summary>Runs one intent as the service would: created, handles it, destroyed.</summary>
		internal void Handle (Intent intent)
		{
			// This stub creates and destroys the service for each intent and runs it on the
			// calling thread. Android's IntentService handles intents in order on one worker
			// thread and stops only when its queue is empty.
			OnCreate ();
			try {
				OnHandleIntent (intent);
			} finally {
				OnDestroy ();
			}
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 134217728,
	}

	public class PendingIntent : Java.Lang.Object
	{
		enum Kind { Activity, Service }

		readonly Kind kind;
		readonly int requestCode;

		PendingIntent (Kind kind, int requestCode, Intent intent)
		{
			this.kind = kind;
			this.requestCode = requestCode;
			Intent = intent;
		}

		public Intent Intent { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
			=> new PendingIntent (Kind.Activity, requestCode, new Intent (intent));

		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
			=> new PendingIntent (Kind.Service, requestCode, new Intent (intent));

		/// <summary>Two pending intents are the same when kind, request code, component, action and data match.</summary>
		internal string Key => kind + "|" + requestCode + "|" + Intent.ComponentType?.FullName + "|" + Intent.Action + "|" + Intent.Data;

		public override bool Equals (object obj) => obj is PendingIntent p && p.Key == Key;

		public override int GetHashCode () => Key.GetHashCode ();

		/// <summary>Starts the activity or runs the service.</summary>
		public void Send ()
		{
			if (kind == Kind.Activity)
				Host.ActivityHost.Start (new Intent (Intent), null, -1);
			else
				Host.ActivityHost.RunService (new Intent (Intent));
		}

		public override string ToString () => kind + " " + Intent;
	}

	public enum AlarmType
	{
		RtcWakeup = 0,
	}

	/// <summary>Alarms at wall-clock times of the virtual clock; one per pending intent.</summary>
	public class AlarmManager : Java.Lang.Object
	{
		internal AlarmManager () { }

		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Cancel (operation);
			Host.VirtualClock.Schedule (triggerAtMillis - Host.VirtualClock.NowMillis, operation.Send, "alarm:" + operation.Key);
		}

		public void Cancel (PendingIntent operation)
		{
			Host.VirtualClock.Cancel ("alarm:" + operation.Key);
		}
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
	}

	public class Notification : Java.Lang.Object
	{
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public int SmallIcon { get; internal set; }
		public Bitmap LargeIcon { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public NotificationDefaults Defaults { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
		public int Id { get; internal set; }

		public abstract class Style : Java.Lang.Object
		{
			internal abstract void Apply (Notification n);
		}

		public class BigTextStyle : Style
		{
			string text;

			public BigTextStyle () { }

			public BigTextStyle BigText (string cs)
			{
				text = cs;
				return this;
			}

			internal override void Apply (Notification n)
			{
				if (text != null)
					n.Text = text;
			}
		}

		public class Builder : Java.Lang.Object
		{
			readonly Notification n = new Notification ();
			Style style;

			public Builder (Context context) { }

			public Builder SetAutoCancel (bool autoCancel) { n.AutoCancel = autoCancel; return this; }
			public Builder SetSmallIcon (int icon) { n.SmallIcon = icon; return this; }
			public Builder SetLargeIcon (Bitmap icon) { n.LargeIcon = icon; return this; }
			public Builder SetContentTitle (string title) { n.Title = title; return this; }
			public Builder SetDefaults (NotificationDefaults defaults) { n.Defaults = defaults; return this; }
			public Builder SetStyle (Style s) { style = s; return this; }
			public Builder SetContentIntent (PendingIntent intent) { n.ContentIntent = intent; return this; }

			public Notification Build ()
			{
				var built = (Notification)n.MemberwiseClone ();
				style?.Apply (built);
				return built;
			}
		}

		public override string ToString () => "#" + Id + " " + Title + ": " + Text;
	}

	/// <summary>Records what the status bar would show; the last notification can be tapped on the device.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		internal NotificationManager () { }

		public void Notify (int id, Notification notification)
		{
			notification.Id = id;
			Host.AppHost.LastNotification = notification;
			Host.AppHost.Record ("notification", notification.ToString ()
				+ ((notification.Defaults & NotificationDefaults.Sound) != 0 ? " (with sound)" : ""));
		}

		public void Cancel (int id)
		{
			// This stub can cancel only the last notification; Android removes the notification
			// with this id whatever came after it.
			if (Host.AppHost.LastNotification?.Id == id)
				Host.AppHost.LastNotification = null;
		}
	}
}

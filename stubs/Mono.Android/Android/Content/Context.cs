// Stand-in for Mono.Android (not the real binding): Android.Content.Context and the small types around it.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";
		public const string ClipboardService = "clipboard";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();

		public virtual Resources Resources => Resources.ForApp;

		public virtual Context ApplicationContext => Host.AppHost.Application;

		public virtual AssetManager Assets => AssetManager.Instance;

		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		/// <summary>
		/// This stub derives the name from the app assembly's name; on a device the package name
		/// comes from the manifest.
		/// </summary>
		public virtual string PackageName => Host.AppHost.App?.GetName ().Name.ToLowerInvariant () ?? "app";

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetText (int resId) => Resources.GetText (resId);

		/// <summary>One service object per name for the run (alarm, notification, input_method).</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				Java.Lang.Object service;
				if (services.TryGetValue (name, out service))
					return service;
				switch (name) {
				case AlarmService:
					service = new AlarmManager ();
					break;
				case NotificationService:
					service = new NotificationManager ();
					break;
				case ClipboardService:
					service = new ClipboardManager ();
					break;
				case InputMethodService:
					var type = Host.AppHost.FindType ("Android.Views.InputMethods.InputMethodManager");
					service = type == null ? null : (Java.Lang.Object)Activator.CreateInstance (type, true);
					break;
				}
				if (service != null)
					services [name] = service;
				// Names outside this switch give null in this stub, while Android returns its
				// manager for each system service name.
				return service;
			}
		}

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return SharedPreferences.Get (name);
		}

		/// <summary>From a context that is no activity the target starts as a new task.</summary>
		public virtual void StartActivity (Intent intent)
		{
			Host.ActivityHost.Start (intent, null, -1);
		}
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	public interface IDialogInterface : Android.Runtime.IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	/// <summary>The device clipboard: empty until something puts a clip on it.</summary>
	public class ClipboardManager : Java.Lang.Object
	{
		internal ClipboardManager () { }

		public ClipData PrimaryClip { get; set; }

		public bool HasPrimaryClip => PrimaryClip != null;
	}

	public class ClipData : Java.Lang.Object
	{
		readonly Item item;

		ClipData (Item item)
		{
			this.item = item;
		}

		/// <summary>
		/// This stub drops the label; Android keeps it in the clip's description.
		/// </summary>
		public static ClipData NewPlainText (string label, string text) => new ClipData (new Item (text));

		public Item GetItemAt (int index) => index == 0 ? item : throw new System.IndexOutOfRangeException ();

		public class Item : Java.Lang.Object
		{
			public Item (string text)
			{
				Text = text;
			}

			public string Text { get; }
		}
	}

	public class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new ContentResolver ();
	}
}

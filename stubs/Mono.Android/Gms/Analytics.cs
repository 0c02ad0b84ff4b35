// Stand-in for Google Analytics (not the real binding): Android.Gms.Analytics, .HitBuilders, .Ecommerce.
// A hit is built as the real parameter map (&t, &cd, &ec, &ea, &pr1id ...) and, instead of being sent,
// recorded via Host.AppHost.Record("analytics", ...) so the device shows it.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Analytics.Ecommerce;

namespace Android.Gms.Analytics
{
	public static class LogLevel
	{
		public const int Verbose = 0;
		public const int Warning = 2;
	}

	public interface ILogger
	{
		int LogLevel { get; set; }
	}

	public class GoogleAnalytics : Java.Lang.Object
	{
		sealed class AnalyticsLogger : ILogger
		{
			public int LogLevel { get; set; } = Analytics.LogLevel.Warning;
		}

		static GoogleAnalytics instance;
		readonly List<Tracker> trackers = new List<Tracker> ();

		public static GoogleAnalytics GetInstance (Context context)
		{
			return instance ?? (instance = new GoogleAnalytics ());
		}

		public ILogger Logger { get; } = new AnalyticsLogger ();

		internal bool DryRun { get; private set; }

		/// <summary>Accepted; the stand-in records each hit at once.</summary>
		public void SetLocalDispatchPeriod (int seconds) { }

		/// <summary>In a dry run hits are dropped, not recorded.</summary>
		public void SetDryRun (bool dryRun) { DryRun = dryRun; }

		/// <summary>
		/// configResId is ignored in this stub, whereas the real library reads the tracker's
		/// settings (tracking id and the like) from that XML resource.
		/// </summary>
		public Tracker NewTracker (int configResId)
		{
			var tracker = new Tracker (this);
			trackers.Add (tracker);
			return tracker;
		}

		/// <summary>Trackers with automatic activity tracking send a screen view named after the activity.</summary>
		public void ReportActivityStart (Activity activity)
		{
			foreach (var tracker in trackers.Where (t => t.AutoActivityTracking))
				tracker.Send (new Dictionary<string, string> { { "&t", "screenview" }, { "&cd", activity.GetType ().FullName } });
		}

		public void ReportActivityStop (Activity activity) { }
	}

	public class Tracker : Java.Lang.Object
	{
		readonly GoogleAnalytics analytics;
		readonly Dictionary<string, string> fields = new Dictionary<string, string> ();

		internal Tracker (GoogleAnalytics analytics) { this.analytics = analytics; }

		internal bool AutoActivityTracking { get; private set; }

		/// <summary>Accepted; the stand-in sends no advertising id.</summary>
		public void EnableAdvertisingIdCollection (bool enabled) { }

		public void EnableAutoActivityTracking (bool enabled) { AutoActivityTracking = enabled; }

		public void SetScreenName (string screenName) { fields ["&cd"] = screenName; }

		/// <summary>Merges the tracker's fields (screen name ...) with the hit and records it.</summary>
		public void Send (IDictionary<string, string> hit)
		{
			if (analytics.DryRun)
				return;
			var all = new Dictionary<string, string> (fields);
			foreach (var pair in hit)
				all [pair.Key] = pair.Value;
			Host.AppHost.Record ("analytics", string.Join (" ", all.OrderBy (p => p.Key != "&t").Select (p => p.Key.TrimStart ('&') + "=" + p.Value)));
		}
	}
}

namespace Android.Gms.Analytics.HitBuilders
{
	/// <summary>Common part of the hit builders: the enhanced e-commerce fields.</summary>
	public abstract class HitBuilder<T> : Java.Lang.Object where T : HitBuilder<T>
	{
		protected readonly Dictionary<string, string> Fields = new Dictionary<string, string> ();
		readonly List<string> impressionLists = new List<string> ();
		readonly Dictionary<string, int> impressionCounts = new Dictionary<string, int> ();
		int products, promotions;

		protected HitBuilder (string hitType) { Fields ["&t"] = hitType; }

		public T AddImpression (Product product, string impressionList)
		{
			if (!impressionLists.Contains (impressionList)) {
				impressionLists.Add (impressionList);
				impressionCounts [impressionList] = 0;
			}
			int list = impressionLists.IndexOf (impressionList) + 1;
			int index = ++impressionCounts [impressionList];
			Fields ["&il" + list + "nm"] = impressionList;
			foreach (var field in product.Fields)
				Fields ["&il" + list + "pi" + index + field.Key] = field.Value;
			return (T)this;
		}

		public T AddProduct (Product product)
		{
			products++;
			foreach (var field in product.Fields)
				Fields ["&pr" + products + field.Key] = field.Value;
			return (T)this;
		}

		public T SetProductAction (ProductAction action)
		{
			foreach (var field in action.Fields)
				Fields [field.Key] = field.Value;
			return (T)this;
		}

		public T AddPromotion (Promotion promotion)
		{
			promotions++;
			foreach (var field in promotion.Fields)
				Fields ["&promo" + promotions + field.Key] = field.Value;
			return (T)this;
		}

		public IDictionary<string, string> Build () => new Dictionary<string, string> (Fields);
	}

	public class ScreenViewBuilder : HitBuilder<ScreenViewBuilder>
	{
		public ScreenViewBuilder () : base ("screenview") { }
	}

	public class EventBuilder : HitBuilder<EventBuilder>
	{
		public EventBuilder () : base ("event") { }

		public EventBuilder SetCategory (string category)
		{
			Fields ["&ec"] = category;
			return this;
		}

		public EventBuilder SetAction (string action)
		{
			Fields ["&ea"] = action;
			return this;
		}

		public EventBuilder SetLabel (string label)
		{
			Fields ["&el"] = label;
			return this;
		}
	}
}

namespace Android.Gms.Analytics.Ecommerce
{
	public class Product : Java.Lang.Object
	{
		internal readonly Dictionary<string, string> Fields = new Dictionary<string, string> ();

		public Product SetId (string id)
		{
			Fields ["id"] = id;
			return this;
		}
	}

	public class ProductAction : Java.Lang.Object
	{
		public const string ActionPurchase = "purchase";
		public const string ActionClick = "click";
		public const string ActionDetail = "detail";

		internal readonly Dictionary<string, string> Fields = new Dictionary<string, string> ();

		public ProductAction (string action) { Fields ["&pa"] = action; }

		public ProductAction SetTransactionId (string transactionId)
		{
			Fields ["&ti"] = transactionId;
			return this;
		}

		public ProductAction SetProductActionList (string productActionList)
		{
			Fields ["&pal"] = productActionList;
			return this;
		}
	}

	public class Promotion : Java.Lang.Object
	{
		internal readonly Dictionary<string, string> Fields = new Dictionary<string, string> ();

		public Promotion SetId (string id)
		{
			Fields ["id"] = id;
			return this;
		}

		public Promotion SetName (string name)
		{
			Fields ["nm"] = name;
			return this;
		}
	}
}

// Stand-in for the Play Store billing service (not the real service), shared by both billing libraries.
// It answers unpaid: nothing is owned and every purchase flow ends cancelled by the user. Only a test's
// own call to BillingStandIn.MarkOwned may make a product owned; nothing in the app or the device calls it.
using System.Collections.Generic;
using System.Linq;

namespace StandIn
{
	public static class BillingStandIn
	{
		static readonly object gate = new object ();
		static readonly List<string> owned = new List<string> ();
		static int orders;

		/// <summary>For tests only: the store then reports the product as owned (already bought).</summary>
		public static void MarkOwned (string sku)
		{
			lock (gate)
				if (!owned.Contains (sku))
					owned.Add (sku);
		}

		internal static bool IsOwned (string sku)
		{
			lock (gate)
				return owned.Contains (sku);
		}

		internal static List<string> Owned ()
		{
			lock (gate)
				return owned.ToList ();
		}

		/// <summary>Consuming a purchase gives up its ownership.</summary>
		internal static void Consume (string sku)
		{
			lock (gate)
				owned.Remove (sku);
		}

		internal static int NextOrder ()
		{
			lock (gate)
				return ++orders;
		}
	}
}

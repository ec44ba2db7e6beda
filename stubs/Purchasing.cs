// Stand-in for the store's billing (Unity IAP): unpaid and unsubscribed unless a test sets Pays or Subscribed.
using System.Collections.Generic;

namespace UnityEngine.Purchasing;

public enum Result { True, False, Unsupported }

public class SubscriptionInfo
{
	public Result Subscribed = Result.False;
	public Result isSubscribed() => Subscribed;
}

public static class Store
{
	public static Dictionary<string, string> Prices = new();
	public static bool Pays;

	// The failure reason, or null when paid.
	public static string Purchase(string sku) => Pays ? null : "PaymentDeclined";
}

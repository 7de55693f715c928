// Stand-in for Unibill's Unibiller (billing is not rebuilt): a store that answers unpaid. A purchase
// fails and every purchase count is 0, unless a test's own call to payForTest says that product is paid.
using System;
using System.Collections.Generic;
using Unibill;
using Unibill.Impl;

public static class Unibiller
{
	/// <summary>The store this build is for; the host sets it.</summary>
	public static BillingPlatform BillingPlatform = BillingPlatform.GooglePlay;

	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchasableItem> onPurchaseComplete;
	public static event Action<PurchasableItem> onPurchaseCancelled;
	public static event Action<PurchasableItem> onPurchaseFailed;
	public static event Action<PurchasableItem> onPurchaseRefunded;
	public static event Action<bool> onTransactionsRestored;

	private static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();
	private static readonly HashSet<string> paid = new HashSet<string>();

	public static void Initialise()
	{
		if (onBillerReady != null)
		{
			onBillerReady(UnibillState.SUCCESS);
		}
	}

	public static PurchasableItem GetPurchasableItemById(string id)
	{
		PurchasableItem item;
		if (!items.TryGetValue(id, out item))
		{
			item = items[id] = new PurchasableItem { Id = id };
		}
		return item;
	}

	public static int GetPurchaseCount(PurchasableItem item)
	{
		return item.purchaseCount;
	}

	public static void initiatePurchase(string id, string developerPayload)
	{
		PurchasableItem item = GetPurchasableItemById(id);
		bool isPaid = paid.Contains(id);
		if (isPaid)
		{
			item.purchaseCount++;
		}
		Action<PurchasableItem> outcome = isPaid ? onPurchaseComplete : onPurchaseFailed;
		if (outcome != null)
		{
			outcome(item);
		}
	}

	public static void restoreTransactions()
	{
		if (onTransactionsRestored != null)
		{
			onTransactionsRestored(true);
		}
	}

	/// <summary>For a test's own call only: purchases of the product go through from now on.</summary>
	public static void payForTest(string id)
	{
		paid.Add(id);
	}

	internal static void reset()
	{
		onBillerReady = null;
		onPurchaseComplete = onPurchaseCancelled = onPurchaseFailed = onPurchaseRefunded = null;
		onTransactionsRestored = null;
		items.Clear();
		paid.Clear();
	}
}

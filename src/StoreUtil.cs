using System.Collections.Generic;
using UnityEngine;

using Unibill;

/// <summary>
/// StoreUtil class.
/// Encapsulation : Responsible for interact with the store interface
/// </summary>
public class StoreUtil
{
    /// <summary>
    /// Pending purchases, keyed by product id, with at most one per id. An entry is removed once
    /// any outcome event for that id arrives.
    /// </summary>
    private Dictionary<string, CustomPurchaseEvent> purchases = new Dictionary<string, CustomPurchaseEvent>();

    private bool isInitialized = false;

    public StoreUtil()
    {
        
    }

    /// <summary>
    /// Initilize the store interace and events.
    /// </summary>
    public void initialize()
    {
        // Handlers are attached before Initialise so the ready event and any early purchase events
        // are not missed.
        Unibiller.onPurchaseCancelled += onPurchaseCancelled;
        Unibiller.onPurchaseComplete += onPurchaseComplete;
        Unibiller.onPurchaseFailed += onPurchaseFailed;
        Unibiller.onPurchaseRefunded += onPurchaseRefunded;
        Unibiller.onTransactionsRestored += onTransactionsRestored;
        Unibiller.onBillerReady += onInitialised;

        Unibiller.Initialise();
    }

    /// <summary>
    /// Interace returned component initilize.
    /// </summary>
    /// <param name="result">Result.</param>
    private void onInitialised(UnibillState result)
    {
        Debug.Log("Custom Purchase Event: onInitialised " + result);

        // Purchases are allowed once the biller is ready, even if it reports errors. Any other
        // state keeps them blocked.
        this.isInitialized = result == UnibillState.SUCCESS_WITH_ERRORS || result == UnibillState.SUCCESS;
    }

    /// <summary>
    /// Event integration.
    /// Purchase canceld event intergarete.
    /// </summary>
    /// <param name="purchasableItem">Purchasable item.</param>
    private void onPurchaseCancelled(PurchasableItem purchasableItem)
    {
        Debug.Log("Custom Purchase Event: onPurchaseCancelled " + purchasableItem.Id);

        // Events for ids with no pending entry are ignored.
        if (purchases.ContainsKey(purchasableItem.Id))
        {
            if (purchases[purchasableItem.Id].onPurchaseCancelled != null)
                purchases[purchasableItem.Id].onPurchaseCancelled(purchasableItem);

            // The entry is removed after the callback so the same id can be bought again.
            purchases.Remove(purchasableItem.Id);
        }
    }

    /// <summary>
    /// Event integration.
    /// Purchase completed event.
    /// </summary>
    /// <param name="purchasableItem">Purchasable item.</param>
    private void onPurchaseComplete(PurchasableItem purchasableItem)
    {
        Debug.Log("Custom Purchase Event: onPurchaseComplete " + purchasableItem.Id);

        if (purchases.ContainsKey(purchasableItem.Id))
        {
            if (purchases[purchasableItem.Id].onPurchaseComplete != null)
                purchases[purchasableItem.Id].onPurchaseComplete(purchasableItem);

            purchases.Remove(purchasableItem.Id);
        }
    }

    /// <summary>
    /// Event integration.
    /// Purchase failed event.
    /// </summary>
    /// <param name="purchasableItem">Purchasable item.</param>
    private void onPurchaseFailed(PurchasableItem purchasableItem)
    {
        Debug.Log("Custom Purchase Event: onPurchaseFailed " + purchasableItem.Id);

        if (purchases.ContainsKey(purchasableItem.Id))
        {
            if (purchases[purchasableItem.Id].onPurchaseFailed != null)
                purchases[purchasableItem.Id].onPurchaseFailed(purchasableItem);

            purchases.Remove(purchasableItem.Id);
        }
    }

    /// <summary>
    /// Event integration.
    /// Purchase refunded event.
    /// </summary>
    /// <param name="purchasableItem">Purchasable item.</param>
    private void onPurchaseRefunded(PurchasableItem purchasableItem)
    {
        Debug.Log("Custom Purchase Event: initiatePurchaseAction " + purchasableItem.Id);

        if (purchases.ContainsKey(purchasableItem.Id))
        {
            if (purchases[purchasableItem.Id].onPurchaseRefunded != null)
                purchases[purchasableItem.Id].onPurchaseRefunded(purchasableItem);

            purchases.Remove(purchasableItem.Id);
        }
    }

    /// <summary>
    /// Initiate the purchase.
    /// </summary>
    /// <param name="purchasableId">Purchasable identifier.</param>
    /// <param name="purchaseEvent">Purchase event.</param>
    public void initiatePurchase(string purchasableId, CustomPurchaseEvent purchaseEvent)
    {
        Debug.Log("Custom Purchase Event: initiatePurchase " + purchasableId);

        // Before the biller is ready the request is dropped and no callback ever runs, so the
        // caller gets neither success nor failure.
        if (!this.isInitialized)
            return;
        
        // A second request for an id that is still pending is dropped, and its callbacks never
        // run.
        if (!purchases.ContainsKey(purchasableId))
        {
            purchases.Add(purchasableId, purchaseEvent);
            
            // The entry is stored before this call, so an outcome event raised during the call
            // still finds it.
            Unibiller.initiatePurchase(purchasableId, string.Empty);
        }
    }

    /// <summary>
    /// InitiatePurchase with action event.
    /// </summary>
    /// <param name="purchasableId">Purchasable identifier.</param>
    /// <param name="complete">Complete.</param>
    /// <param name="failed">Failed.</param>
    /// <param name="canceled">Canceled.</param>
    public void initiatePurchaseAction(string purchasableId, System.Action complete, System.Action failed, System.Action canceled = null)
    {  
        Debug.Log("Custom Purchase Event: initiatePurchaseAction " + purchasableId);

        // complete and failed are called without null checks and must be non-null. canceled may be
        // null. No refund action is set, so a refund only clears the pending entry.
        this.initiatePurchase(purchasableId, new CustomPurchaseEvent() 
            {
                onPurchaseComplete = delegate (PurchasableItem purchasableItem) 
                {
                    complete();
                },

                onPurchaseCancelled = delegate (PurchasableItem purchasableItem) 
                {
                    if (canceled != null)
                        canceled();
                },

                onPurchaseFailed = delegate (PurchasableItem purchasableItem) 
                {
                    failed();
                }

            });
    }

    /// <summary>
    /// Responsible for managements of transactions restoring events.
    /// </summary>
    /// <param name="result">If set to <c>true</c> result.</param>
    private void onTransactionsRestored(bool result)
    {
        Debug.Log("Custom Purchase Event: onTransactionsRestored " + result);

        // Forwards the result to the store manager, which applies the restored cars and the ad
        // setting.
        StoreManager.Instance.onTransactionsRestored(result);
    }
}

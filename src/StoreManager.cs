/*
 * Sends in-app purchase requests from the menu store through a StoreUtil instance, then applies
 * each successful result to DataManager and reports it to analytics. Each Buy method logs an
 * analytics hit first. It then passes a product id with success and failure delegates to
 * StoreUtil. On failure, it shows the optional failure panel and calls the optional failure
 * callback. After a restore, it rereads purchase counts for the car and remove-ads products and
 * grants them again.
 */
using UnityEngine;

/// <summary>
/// StoreManager class.
/// Encapsulation : Responsible for interact with the store interface
/// Design Pattern : Singleton
/// </summary>
public class StoreManager : CustomUnitySingletonPersistent<StoreManager>
{
    /// <summary>
    /// Prefab instantiated each time a purchase reports failure; if it is left null, no panel is
    /// shown.
    /// </summary>
    public GameObject failedPanel;
    private StoreUtil storeUtil = new StoreUtil();

    private void Start()
    {
        // Subscribes to the billing events and starts initialization. Until the biller reports
        // success, StoreUtil drops purchase requests silently, and neither callback fires.
        storeUtil.initialize();
    }

    /// <summary>
    /// Method triggered when ended restore all initiated actions.
    /// </summary>
    /// <param name="result">If set to <c>true</c> success.</param>
    public void onTransactionsRestored(bool result)
    {
        if (!result)
            return;

        // The product ids ending in car2 to car5 map to car indices 1 to 4, so the loop passes i -
        // 1. For example, car3 unlocks index 2, matching the index + 1 that BuyCar uses.
        for (int i = 2; i <= 5; i++)
        {
            PurchasableItem purchasableItem = Unibiller.GetPurchasableItemById("com.calnenia.skill3dparkingpolicestation.car" + i);

            int count = Unibiller.GetPurchaseCount(purchasableItem);

            if (count > 0)
            {
                DataManager.Instance.buyNewCar(i - 1);
            }
        }

        PurchasableItem remove = Unibiller.GetPurchasableItemById("com.calnenia.skill3dparkingpolicestation.removeads");

        // The ads flag is recomputed from the store, so a count above zero turns ads off and a
        // count of zero turns them back on.
        DataManager.Instance.persistentObject.allowAds = !(Unibiller.GetPurchaseCount(remove) > 0);
    }
    #region MenuStore

    /// <summary>
    /// Buy the new car.
    /// </summary>
    /// <param name="index">Index.</param>
    /// <param name="callBackComplete">Call back complete.</param>
    /// <param name="callBackFailed">Call back failed.</param>
    public void BuyCar(int index, System.Action callBackComplete, System.Action callBackFailed = null)
    {  
        AnalyticsManager.gua.sendEventHit("PurchaseHitCar", "Car" + (index + 1), "Car" + (index + 1), 1);

        // No cancel handler is passed here, so a cancelled purchase calls neither callback and
        // shows no panel.
        this.storeUtil.initiatePurchaseAction("com.calnenia.skill3dparkingpolicestation.car" + (index + 1), delegate
        {
            DataManager.Instance.buyNewCar(index);

            AnalyticsManager.Instance.sendTransaction("PurchaseCar", "BuyNewCar" + (index + 1), "Pack" + (index + 1), 1, 1, 0.99, 0.29);

            callBackComplete();

        }, delegate
        {

            if (failedPanel != null)
                Instantiate(failedPanel);

            if (callBackFailed != null)
                callBackFailed();
        });
    }

    /// <summary>
    /// Buy the skip level.
    /// </summary>
    /// <param name="packIndex">Pack index.</param>
    /// <param name="levelIndex">Level index.</param>
    /// <param name="callBackComplete">Call back complete.</param>
    /// <param name="callBackFailed">Call back failed.</param>
    public void BuySkipLevel(int packIndex, int levelIndex, System.Action callBackComplete, System.Action callBackFailed = null)
    {
        AnalyticsManager.sendEventHit("PurchaseHitSkipLevel", "Pack" + packIndex, "Level" + levelIndex, 1);

        // Every level uses the same skip-level id; packIndex and levelIndex only go to analytics.
        // StoreUtil ignores a new request while one with the same id is still waiting for its
        // result.
        this.storeUtil.initiatePurchaseAction("com.calnenia.skill3dparkingpolicestation.skiplevel", delegate
        {
            DataManager.Instance.onPurchase();

            AnalyticsManager.Instance.sendTransaction("PurchaseSkipLevel", "BuySkipLevelSKU_Pack" + (packIndex) + "_Level" + (levelIndex), "Pack" + (packIndex) + "_Level" + (levelIndex), 1, 1, 0.99, 0.29);

            callBackComplete();

        }, delegate
        {

            if (failedPanel != null)
                Instantiate(failedPanel);

            if (callBackFailed != null)
                callBackFailed();
        });
    }

    /// <summary>
    /// Buy the remove ads.
    /// </summary>
    /// <param name="callBackComplete">Call back complete.</param>
    /// <param name="callBackFailed">Call back failed.</param>
    public void BuyRemoveAds(System.Action callBackComplete, System.Action callBackFailed = null)
    {
        AnalyticsManager.sendEventHit("PurchaseHitRemoveAds", "PurchaseHitRemoveAds", null, 1);

        this.storeUtil.initiatePurchaseAction("com.calnenia.skill3dparkingpolicestation.removeads", delegate
        {
            // Ads are turned off locally right away; a later restore resets this flag from the
            // store's purchase count.
            DataManager.Instance.persistentObject.allowAds = false;

            DataManager.Instance.onPurchase();

            AnalyticsManager.Instance.sendTransaction("PurchaseRemoveAds", "PurchaseRemoveAdsSKU", "PurchaseRemoveAds", 1, 1, 0.99, 0.29);

            callBackComplete();

        }, delegate
        {

            if (failedPanel != null)
                Instantiate(failedPanel);
            
            if (callBackFailed != null)
                callBackFailed();
        });
    }

    #endregion MenuStore
}

/// <summary>
/// What to do on each outcome of one purchase.
/// </summary>
public class CustomPurchaseEvent
{
	public System.Action<PurchasableItem> onPurchaseComplete;
	public System.Action<PurchasableItem> onPurchaseCancelled;
	public System.Action<PurchasableItem> onPurchaseFailed;
	public System.Action<PurchasableItem> onPurchaseRefunded;
}

// Stand-in for Unibill's PurchasableItem (billing is not rebuilt): a product of the store.
public class PurchasableItem
{
	internal int purchaseCount;

	public string Id { get; internal set; }
}

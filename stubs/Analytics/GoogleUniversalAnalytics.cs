// Stand-in for the analytics tracker (the analytics server can't be had): records and prints each hit.
using UnityEngine;

public class GoogleUniversalAnalytics
{
	public void sendEventHit(string category, string action, string label, int value)
	{
		Host.record("Event " + category + " " + action + " " + label + " " + value);
	}

	public void sendTransactionHit(string name, string sku, string category, int quantity, int transactions, double price, double tax)
	{
		Host.record("Transaction " + name + " " + sku + " " + category + " " + quantity + " " + transactions + " " + price + " " + tax);
	}
}

/*
 * A persistent manager that forwards events and transactions to one shared analytics tracker;
 * sendEventHit is static and needs no instance.
 */
using UnityEngine;

public class AnalyticsManager : CustomUnitySingletonPersistent<AnalyticsManager> {
	
	public static GoogleUniversalAnalytics gua = new GoogleUniversalAnalytics();
	
	public static void sendEventHit(string category, string action, string label = null, int value = 0) {
		gua.sendEventHit(category, action, label, value);
	}
	
	public void sendTransaction(string name, string sku, string category, int quantity, int transactions, double price, double tax) {
		gua.sendTransactionHit(name, sku, category, quantity, transactions, price, tax);
	}
}

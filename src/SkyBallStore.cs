/*
 * The game's store: one instance, made by GetInstance, that sets up the billing service with the
 * premium product and calls Global.ChangeToPremium when that product is bought or restored.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class SkyBallStore : IStoreListener {
	private static string s_premiumProduct = "com.obsatix.skyball.premium";
	private static SkyBallStore s_instance;

	private IStoreController m_storeController;

	public static SkyBallStore GetInstance()
	{
		if (s_instance == null)
		{
			s_instance = new SkyBallStore();
			UnityPurchasing.Initialize(s_instance, s_premiumProduct);
		}
		return s_instance;
	}

	public void OnPurchaseClicked(string productId)
	{
		m_storeController.InitiatePurchase(productId);
	}

	public void RestorePurchases()
	{
		m_storeController.RestoreTransactions();
	}

	public void OnInitialized(IStoreController controller)
	{
		m_storeController = controller;
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		if (e.purchasedProduct.id == s_premiumProduct)
		{
			Global.ChangeToPremium();
		}
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
	{
		Debug.Log("PURCHASE FAILED: " + product.id + " " + reason);
	}
}

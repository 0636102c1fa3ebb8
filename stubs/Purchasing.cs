/*
 * A plain stand-in of the billing service, shaped on Unity IAP's store listener, not the real
 * one: it answers unpaid. Every purchase fails and a restore finds nothing.
 */
namespace UnityEngine.Purchasing
{
	public enum PurchaseProcessingResult { Complete, Pending }

	public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }

	public class Product
	{
		public string id;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreController
	{
		void InitiatePurchase(string productId);
		void RestoreTransactions();
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, string productId)
		{
			listener.OnInitialized(new UnpaidStore { m_listener = listener, m_productId = productId });
		}

		private class UnpaidStore : IStoreController
		{
			public IStoreListener m_listener;
			public string m_productId;

			public void InitiatePurchase(string productId)
			{
				m_listener.OnPurchaseFailed(new Product { id = productId },
					productId == m_productId ? PurchaseFailureReason.PaymentDeclined : PurchaseFailureReason.ProductUnavailable);
			}

			// No purchase was ever made here, so there is nothing to hand back to ProcessPurchase.
			public void RestoreTransactions() { }
		}
	}
}

/*
 * In-app purchase contracts: a custom processor receives each purchase and records its resolution.
 * A default processor checks SKUs and handles completed results, which it closes with
 * FinishPurchase.
 */
namespace GoogleMobileAds.Api
{
	public interface ICustomInAppPurchase
	{
		string ProductId { get; }

		void RecordResolution(PurchaseResolutionType resolution);
	}

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}

	public interface IInAppPurchaseResult
	{
		string ProductId { get; }

		void FinishPurchase();
	}
}

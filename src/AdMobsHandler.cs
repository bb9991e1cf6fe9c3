/*
 * Finishes each completed in-app purchase and sets AdMobs.OutputMessage to a success message; a
 * SKU counts as valid only when it exactly matches an entry in validSkus.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class AdMobsHandler : IDefaultInAppPurchaseProcessor {
    private readonly string[] validSkus = { 
        "android.test.purchased",   // Only for test account 
	};

	public void ProcessCompletedInAppPurchase(IInAppPurchaseResult result) 
	{
        result.FinishPurchase();

				AdMobs.OutputMessage = "Purchase Succeeded! Credit user here.";
        }

		public bool IsValidPurchase(string sku)
		{
	    // This is a case-sensitive exact match, so any SKU not listed, null included, returns
	    // false.
	    foreach (string validSku in validSkus) {
	        if (sku == validSku) {
	            return true;
	        }
	    }

		return false;
	}

		public string AndroidPublicKey { get { return null; } }
}

/*
 * Answers the ad SDK's in-app purchase callbacks by finishing every purchase result it receives
 * and accepting only SKUs from its fixed list.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoHandler1 : IInAppPurchaseHandler
	
{
	private readonly string[] validSkus1 = new string[] { "android.test.purchased" };
	
	public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
	{
		result.FinishPurchase();
	}
	
	//Проверка на наличие покупок;
	public bool IsValidPurchase(string sku)
	{
		foreach (string validSku in validSkus1)
			
		{
			// This is an exact, case-sensitive match, and a null sku never matches.
			if (sku == validSku)
			{
				return true;
			}
		}
		
		
		
		return false;
		
		
	}
	
	public string AndroidPublicKey
	{
		get { return null; }
	}
}

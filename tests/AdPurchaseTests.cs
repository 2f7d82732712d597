/*
 * Builds a scene holding only the menu's ad object and runs one frame so the script creates its
 * interstitial. It then reads that private field by reflection and fires the ad's purchase events
 * directly, to see which product id counts as valid and whether a handed-in purchase gets
 * finished.
 */
using System.Collections.Generic;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdPurchaseTests
{
	class Purchase : IInAppPurchaseResult
	{
		/// <summary>
		/// Set by FinishPurchase, so the last assertion can see that the handler finished the
		/// purchase.
		/// </summary>
		public bool finished;
		public void FinishPurchase() { finished = true; }
		public string ProductId { get { return "android.test.purchased"; } }
	}

	// The interstitial that the menu's ad script makes hands purchases to GoogleMobileAdsDemoHandler.
	[Fact]
	public void PurchaseInTheMenuAdIsValidOnlyForTheTestSkuAndIsFinished()
	{
		Engine.scene = new List<GameObject>();
		GoogleMobileAdsScriptMenu menu = new GameObject("ads").AddComponent<GoogleMobileAdsScriptMenu>();
		menu.SwithLoadLevel = new GameObject("SwithLoadLevel");
		Engine.Frame();
		InterstitialAd ad = (InterstitialAd)typeof(GoogleMobileAdsScriptMenu).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);

		Assert.True(ad.IsLoaded());
		Assert.True(ad.FireIsValidPurchase("android.test.purchased"));
		Assert.False(ad.FireIsValidPurchase("android.test.canceled"));
		Purchase purchase = new Purchase();
		ad.FireOnInAppPurchaseFinished(purchase);
		Assert.True(purchase.finished);
	}
}

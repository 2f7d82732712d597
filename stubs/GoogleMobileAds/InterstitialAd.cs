// A stand-in for the Google Mobile Ads plug-in's interstitial, which can't be had here: no ad is
// fetched or drawn. LoadAd loads at once, Show on a loaded ad opens and closes it, Destroy releases
// it, and it starts no purchase by itself: only a caller of FireIsValidPurchase or
// FireOnInAppPurchaseFinished does.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd : IAdListener, IInAppPurchaseListener
	{
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		bool loaded;
		IInAppPurchaseHandler purchaseHandler;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) { FireAdLoaded(); }

		public bool IsLoaded() { return loaded; }

		/// <summary>An ad is shown once; one that isn't loaded is not shown.</summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			FireAdOpened();
			FireAdClosing();
			FireAdClosed();
		}

		/// <summary>Releases the ad: it is no longer loaded, and its events and purchases reach no one.</summary>
		public void Destroy()
		{
			loaded = false;
			AdLoaded = null;
			AdFailedToLoad = null;
			AdOpened = null;
			AdClosing = null;
			AdClosed = null;
			AdLeftApplication = null;
			purchaseHandler = null;
		}

		public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler) { purchaseHandler = handler; }

		public void FireAdLoaded()
		{
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void FireAdFailedToLoad(string message)
		{
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
		}

		public void FireAdOpened() { AdOpened?.Invoke(this, EventArgs.Empty); }
		public void FireAdClosing() { AdClosing?.Invoke(this, EventArgs.Empty); }
		public void FireAdClosed() { AdClosed?.Invoke(this, EventArgs.Empty); }
		public void FireAdLeftApplication() { AdLeftApplication?.Invoke(this, EventArgs.Empty); }

		public void FireOnInAppPurchaseFinished(IInAppPurchaseResult result) { purchaseHandler?.OnInAppPurchaseFinished(result); }

		public bool FireIsValidPurchase(string sku) { return purchaseHandler != null && purchaseHandler.IsValidPurchase(sku); }
	}
}

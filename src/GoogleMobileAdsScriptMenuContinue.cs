/*
 * Loads one interstitial ad when the component starts, then polls the static Menu.peremLoadLevel
 * every frame. Once that value is nonzero, it shows the ad if it has loaded, turns on the loading
 * panel for level 1, 2 or 3, and loads that scene by build index. Every ad event handler
 * subscribed here only prints a message. Purchases made inside the ad go to a
 * GoogleMobileAdsDemoHandler. OnDestroy releases the ad.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScriptMenuContinue : MonoBehaviour
{
	public GameObject GUI_Loading1;
	public GameObject GUI_Loading2;
	public GameObject GUI_Loading3;
	/// <summary>
	/// Copied each frame from Menu.peremLoadLevel: 0 means nothing chosen yet, and 1 to 3 pick a
	/// loading panel.
	/// </summary>
	int LoadLevelName;

	private InterstitialAd interstitial;

	void Start ()
	{
		RequestInterstitial();
	}

	void Update ()
	{
		// Menu sets this static value when its Continue button is released, so ShowInterstitial
		// runs on every frame in which it is nonzero.
		LoadLevelName = Menu.peremLoadLevel;

		if (LoadLevelName != 0) 
		{
			ShowInterstitial();
		}
	}

	void OnDestroy()
	{
		// interstitial is assigned only in RequestInterstitial, which Start calls.
		interstitial.Destroy();
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_CONTINUE";

		// Создайте обозреватель межстраничных объявлений со специальным идентификатором контейнера рекламы.
		interstitial = new InterstitialAd(adUnitId);

		//Объект Делегат
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		// The handler accepts only SKUs in its own list and finishes each purchase it is given.
		GoogleMobileAdsDemoHandler iaphandler = new GoogleMobileAdsDemoHandler();
		interstitial.SetInAppPurchaseHandler(iaphandler);

		// Создание запроса и загрузка рекламы для обозревателя межстраничных объявлений.
		interstitial.LoadAd(createAdRequest());
	}

	private AdRequest createAdRequest()
	{
		// Marks the request as a test request for the simulator and for the listed device id.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.Build();
	}

	private void ShowInterstitial()
	{
		// If the ad has not finished loading, the else branch still loads the level, only without
		// the ad.
		if (interstitial.IsLoaded()) 
		{
			// Example: a value of 2 shows the ad, activates GUI_Loading2 and loads scene index 2.
			// Values outside 1 to 3 do nothing in either branch.
			if (LoadLevelName == 1) 
			{
				interstitial.Show();
				GUI_Loading1.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
			if (LoadLevelName == 2) 
			{
				interstitial.Show();
				GUI_Loading2.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
			if (LoadLevelName == 3) 
			{
				interstitial.Show();
				GUI_Loading3.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
		} 
		else 
		{
			if (LoadLevelName == 1) 
			{
				GUI_Loading1.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
			if (LoadLevelName == 2) 
			{
				GUI_Loading2.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
			if (LoadLevelName == 3) 
			{
				GUI_Loading3.SetActive(true);
				Application.LoadLevel(LoadLevelName);
			}
		}
	}

	//Событие встречается при получении объявления.
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}

	//Когда возникает событие, происходит неудачная загрузка объявления.
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	//Когда объявление появляется на экране, возникает событие
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	private void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}

	//Событие возникает, когда пользователь покидает приложение
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}

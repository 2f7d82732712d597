/*
 * Requests an interstitial ad at start and hides SvithRestartLevel. On each frame in which some
 * other code has made that object active again, it shows the ad if it has loaded and then loads
 * scene loadLevel. The subscribed ad event handlers only print messages, and OnDestroy releases
 * the ad.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScriptMenuPause : MonoBehaviour
{
	/// <summary>
	/// Build index of the scene that is loaded after the ad.
	/// </summary>
	public int loadLevel;
	public GameObject SvithRestartLevel;

	private InterstitialAd interstitial;

	void Start ()
	{
		RequestInterstitial();
		// Hiding the switch at start keeps Update from loading a level until something reactivates
		// it.
		SvithRestartLevel.SetActive(false);
	}

	void Update ()
	{
		// activeSelf checks only the object's own flag, not whether its parents are active.
		if (SvithRestartLevel.activeSelf) 
		{
			ShowInterstitial();
		}
	}

	void OnDestroy()
	{
		interstitial.Destroy();
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_PAUSE";

		// Создайте обозреватель межстраничных объявлений со специальным идентификатором контейнера рекламы.
		interstitial = new InterstitialAd(adUnitId);

		//Объект Делегат
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		GoogleMobileAdsDemoHandler iaphandler = new GoogleMobileAdsDemoHandler();
		interstitial.SetInAppPurchaseHandler(iaphandler);

		// Создание запроса и загрузка рекламы для обозревателя межстраничных объявлений.
		interstitial.LoadAd(createAdRequest());
	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.Build();
	}

	private void ShowInterstitial()
	{
		// Show is called just before LoadLevel in the same frame. Without a loaded ad, the scene
		// loads anyway.
		if (interstitial.IsLoaded()) 
		{
			interstitial.Show();
			Application.LoadLevel(loadLevel);
		} 
		else 
		{
			Application.LoadLevel (loadLevel);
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

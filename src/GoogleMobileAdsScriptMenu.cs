using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Loads level LoadLevelName once SwithLoadLevel is switched on, showing an interstitial first if
/// one has loaded.
/// </summary>
public class GoogleMobileAdsScriptMenu : MonoBehaviour 
{

	//Переключатель перезагрузки уровня;
	public GameObject SwithLoadLevel;
	
	public int LoadLevelName = 0;
	//Экран Loading;
	public GameObject GUI_Loading;
	
	private InterstitialAd interstitial;
	
	// Use this for initialization
	void Start()
	{
		
		// Request an interstitial advertisement.
		//Запрос рекламы;
		RequestInterstitial();		
		// Kept off at start so Update does not load a level as soon as the scene opens.
		SwithLoadLevel.SetActive(false);
	}
	
	private void Update()
	{
		
		// Checked every frame; switching this object on is the only signal to load.
		if (SwithLoadLevel.activeSelf)
		{
			//Показываем рекламу;
			ShowInterstitial();
		}
	}

	void OnDestroy()
	{
		interstitial.Destroy();
	}
	
	private void RequestInterstitial()
	{
		//ID рекламы
		string adUnitId = "YOUR_AD_UNIT_ID";
		
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		// Register for ad events.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		GoogleMobileAdsDemoHandler gmadh1 = new GoogleMobileAdsDemoHandler();
		interstitial.SetInAppPurchaseHandler(gmadh1);
		
		// Загрузка рекламы

		interstitial.LoadAd(createAdRequest());
	}
	
	private AdRequest createAdRequest()
	{
		// Requests from the simulator and the listed device receive test ads.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				
			.AddTestDevice("YOUR_TEST_DEVICE_ID") //Nexus	
				
				.Build();
	}
	
	/// <summary>
	/// The level is loaded either way; an ad that has not loaded is simply not shown.
	/// </summary>
	private void ShowInterstitial()
	{	
		// Если реклама загруженна то отображаем рекламу;
		if (interstitial.IsLoaded())
		{
			//Отображаем межстраничную рекламу;
			interstitial.Show();
			
			//Loading - независимая программа
			GUI_Loading.SetActive(true);
			
			//Загружаем уровень с номером указанным в LoadLevelName;
			Application.LoadLevel(LoadLevelName);
		}
		else
		{ 
			//Независимая программа
			GUI_Loading.SetActive(true);		
			Application.LoadLevel(LoadLevelName);
		}
	}
	
	//Событие при получения рекламы;
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}

// A stand-in for the Google Mobile Ads plug-in, which can't be had here: the failure event's
// arguments, and the banner size that IGoogleMobileAdsBannerClient names.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class AdSize
	{
	}
}

// A stand-in for the Google Mobile Ads plug-in's ad request, which can't be had here: it keeps
// the test devices that it is built with.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		public readonly List<string> TestDevices = new List<string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.TestDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build() { return request; }
		}
	}
}

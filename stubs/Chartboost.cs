// Stand-in for the Chartboost SDK: no ads, a cached or shown interstitial prints a line.
using System;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location) => Console.WriteLine ("Chartboost interstitial cached at " + location);

		public static void showInterstitial (CBLocation location) => Console.WriteLine ("Chartboost interstitial shown at " + location);
	}
}

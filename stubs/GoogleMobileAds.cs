// Stand-in for the Google Mobile Ads SDK (Admob): no ads, each shown ad prints a line.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize
	{
		SmartBanner
	}

	public enum AdPosition
	{
		Top
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class BannerView
	{
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			this.size = size;
			this.position = position;
		}

		/// <summary>
		/// Loading here only prints a line and ignores the request; the real SDK requests an ad
		/// over the network.
		/// </summary>
		public void LoadAd (AdRequest request) => Console.WriteLine ("Admob banner loaded");

		public void Show () => Console.WriteLine ("Admob banner " + size + " shown at the " + position);

		public void Hide () => Console.WriteLine ("Admob banner hidden");
	}

	public class InterstitialAd
	{
		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request) => Console.WriteLine ("Admob interstitial loaded");

		public void Show () => Console.WriteLine ("Admob interstitial shown");
	}
}

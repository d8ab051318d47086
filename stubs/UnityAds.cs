// Stand-in for Unity Ads: supported, and ready only once initialized with a game id; a shown ad
// prints a line.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static bool isSupported => true;

		public static void Initialize (string gameId)
		{
			ready = !string.IsNullOrEmpty (gameId);
			Console.WriteLine ("Unity Ads initialized" + (ready ? "" : " with no game id"));
		}

		public static bool IsReady () => ready;

		public static void Show () => Console.WriteLine ("Unity Ads video shown");
	}
}

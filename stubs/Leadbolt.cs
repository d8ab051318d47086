// Stand-in for Leadbolt's AdController: no ads, a loaded ad prints a line.
using System;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";
	static string type;

	public static void initAdWithSectionId (string sectionId, string adType) => type = adType;

	public static void loadAd () => Console.WriteLine ("Leadbolt " + type + " ad shown");
}

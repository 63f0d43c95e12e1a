using System;

// Stand-in for the Heyzap ad SDK: Show prints the interstitial it is asked to show.
public static class HZInterstitialAd
{
	/// <summary>What Show showed last, for a host to print.</summary>
	public static string shown;

	public static void Show()
	{
		shown = "Heyzap interstitial";
		Console.WriteLine("Heyzap: showing an interstitial ad");
	}
}

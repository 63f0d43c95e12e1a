using System;

// Stand-in for the Unity Ads service: no ad server is reachable, so no ad is ready unless a
// caller says one is; Show prints the ad it is asked to show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;
		/// <summary>What Show showed last, for a host to print.</summary>
		public static string shown;

		public static bool IsReady() { return ready; }

		public static void Show()
		{
			shown = "Unity Ads video";
			Console.WriteLine("Unity Ads: showing a video ad");
		}
	}
}

using UnityEngine.Advertisements;

/// <summary>
/// The one ad manager: shows a Unity Ads ad when that service has one ready, and a Heyzap
/// interstitial otherwise.
/// </summary>
public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowUnityaddAndHeyzapp()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			HZInterstitialAd.Show();
		}
	}
}

using System;

namespace GoogleMobileAds.Api
{
  /// <summary>
  /// AdFailedToLoad Event args.
  /// </summary>
  public class AdFailedToLoadEventArgs : EventArgs
  {
    /// <summary>
    /// Text describing why the ad failed to load; null unless assigned.
    /// </summary>
    public string Message { get; set; }
  }
}

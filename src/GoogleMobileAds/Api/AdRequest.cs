namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad request, given to LoadAd of a banner or an interstitial.
    /// </summary>
    public class AdRequest
    {
    }
}

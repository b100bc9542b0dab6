namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Banner size, given to CreateBannerView.
    /// </summary>
    public class AdSize
    {
    }
}

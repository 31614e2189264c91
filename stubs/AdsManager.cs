// A stand-in for the ad service: there is no ad network here, so it shows no ad.
public static class AdsManager
{
    public static void ShowAdmobInterstitial()
    {
    }
}

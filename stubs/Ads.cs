// Plain stand-ins for the ad wrappers, whose services can't be reached here.
public class Nortavel_CB_Ads
{
    public static Nortavel_CB_Ads CB_AdsInstance = new();
    public int asked;
    public void Show_CB_Ads()
    {
        asked++;
    }
}

public class NortavelUnityAds
{
    public static NortavelUnityAds _NortavelUnityads = new();
    public int asked;
    public void SkiableShowRewardedAd()
    {
        asked++;
    }
}

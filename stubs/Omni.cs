// Stand-in of the game's ads script, not an ad service: each call prints the line that names it
// and shows nothing.
[System.Serializable()]
public class Omni : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set by Game_Play_GUI once a match has started.
    /// </summary>
    public static bool isFirstTime;

    /// <summary>
    /// Read by TeamSelectGui; nothing here sets it.
    /// </summary>
    public static bool isAdsWait;

    public virtual void ShowBanner()
    {
        System.Console.WriteLine("ads: ShowBanner");
    }

    public virtual void HideBanner()
    {
        System.Console.WriteLine("ads: HideBanner");
    }

    public virtual void showNativeAd()
    {
        System.Console.WriteLine("ads: showNativeAd");
    }

    public virtual void hideNativeAd()
    {
        System.Console.WriteLine("ads: hideNativeAd");
    }

    public virtual void showVideoAd()
    {
        System.Console.WriteLine("ads: showVideoAd");
    }

    public virtual void ShowInterstitial()
    {
        System.Console.WriteLine("ads: ShowInterstitial");
    }
}

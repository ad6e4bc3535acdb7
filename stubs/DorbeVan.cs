// Stand-in for the DorbeVan ad service: it shows no ad and prints one line a request.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { BottomCenter }

    public static void ShowInterstitial()
    {
        Debug.Log("ad: interstitial");
    }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("ad: banner " + position);
    }

    public static void ShowUnityAd()
    {
        Debug.Log("ad: unity ad");
    }
}

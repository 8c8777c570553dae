using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Shows the ad for a game state through the network that the fetched ad settings enable.
/// </summary>
public class AdsManager
{
    /// <summary>
    /// Shows the interstitial that every scene caches at CBLocation.Default and caches the next one,
    /// only while the stored ChartBoostIn (written by MainMenu.GetAdSettings) is 1.
    /// </summary>
    public static void ShowGameStateAd(eGameStates gameState)
    {
        if (PlayerPrefs.GetInt("ChartBoostIn") == 1)
        {
            Chartboost.showInterstitial(CBLocation.Default);
            Chartboost.cacheInterstitial(CBLocation.Default);
        }
    }
}

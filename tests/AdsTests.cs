using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests
{
    [Fact]
    public void GameStateAdShowsTheInterstitialOnlyWhileChartBoostInIs1()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Host.Reset();
        Chartboost.cacheInterstitial(CBLocation.Default);

        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
        Assert.DoesNotContain("interstitial", output.ToString());

        PlayerPrefs.SetInt("ChartBoostIn", 1);
        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
        AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);
        Assert.Equal(2, output.ToString().Split("ad: Chartboost interstitial at Default").Length - 1);
    }
}

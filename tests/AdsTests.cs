using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests : PlayerTest
{
    static int[] Stored() => new[] { "AdMobIn", "ChartBoostIn", "UnityVideo", "ChartBoostVideo" }.Select(PlayerPrefs.GetInt).ToArray();

    /// <summary>
    /// The second case feeds an answer that is not four 0/1 flags, and still expects UnityVideo
    /// stored as 1 and the other three as 0.
    /// </summary>
    [Theory]
    [InlineData("0,1,1,0", new[] { 0, 1, 1, 0 })]
    [InlineData("10,x,x,x", new[] { 0, 0, 1, 0 })]
    public void FetchedSettingsAreStoredByGetAdSettingsRules(string answer, int[] stored)
    {
        Start(answer);
        Do("wait 0.1");
        Assert.Equal(stored, Stored());
    }

    [Fact]
    public void SettingsAreFetchedOnceADay()
    {
        // The base constructor has already started the player once, so only output printed after
        // this point is searched for the single GET.
        var since = Output.Length;
        Start("0,1,1,0");
        // The answer is changed after the fetch; a second fetch that day would store 1,0,0,1, so
        // unchanged flags and one GET line show it ran once.
        File.WriteAllText(AdSettings, "1,0,0,1");
        Do("wait 1");
        Assert.Equal(new[] { 0, 1, 1, 0 }, Stored());
        Assert.Single(Output[since..].Split('\n'), line => line.StartsWith("ad server: GET /ads_mediations.php?package=com.example.girls.rock.band"));
    }

    [Fact]
    public void AFailedFetchKeepsWhatWasStored()
    {
        Start("0,1,1,0");
        Do("wait 0.1");
        // A server that is created and disposed at once leaves a url nobody answers, and MainMenu
        // is pointed at it; the old QuitDate then forces a fetch that fails, after which QuitDate
        // must still read today as a yyyyMMdd number.
        var closed = new AdServer(AdSettings);
        closed.Dispose();
        Player.Find("MainMenu").GetComponent<MainMenu>().adSettingsURL = closed.url;
        PlayerPrefs.SetInt("QuitDate", 20000101);
        Do("wait 0.1");
        Assert.Equal(new[] { 0, 1, 1, 0 }, Stored());
        Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), PlayerPrefs.GetInt("QuitDate"));
    }

    [Theory]
    [InlineData("1,1,1,1", true)]
    [InlineData("1,0,1,1", false)]
    public void AGameStateAdShowsChartboostsInterstitialOnlyWhenFetchedSettingsEnableIt(string answer, bool shown)
    {
        Start(answer);
        Do("wait 0.1", "click MainMenu.Play", "click SelectionScreen.Level1", "click SelectionScreen.NextButton");
        Assert.Equal(shown ? 2 : 0, Count("ad: Chartboost interstitial at Default"));
    }
}

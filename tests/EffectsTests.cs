using UnityEngine;
using Xunit;

public class EffectsTests : PlayerTest
{
    [Fact]
    public void BlinkEffectSwapsItsTwoObjectsEveryPoint4Seconds()
    {
        Assert.True(Active("BlinkOn"));
        Assert.False(Active("BlinkOff"));
        Do("wait 0.4");
        Assert.False(Active("BlinkOn"));
        Assert.True(Active("BlinkOff"));
        Do("wait 0.4");
        Assert.True(Active("BlinkOn"));
        Assert.False(Active("BlinkOff"));
    }

    [Fact]
    public void FeathersGoBackToTheirStartWhenTheyHitEnd()
    {
        var feather = Player.Find("Feather2").transform;
        var start = feather.position;
        // Feather2 is moved off its start so that touching Feather1 can be shown to leave it
        // there, and only touching End puts it back.
        feather.position = new Vector3(360, 10, 0);
        Do("touch Feathers Feather1");
        Assert.Equal(10, feather.position.y);
        Do("touch Feathers End");
        Assert.Equal(start, feather.position);
    }

    [Fact]
    public void ScreenViewsAndEventsReachTheAnalyticsPrefab()
    {
        Assert.Contains("analytics: screen MainMenu", Output);
        UniversalAnalytics.LogEvent("Menu", "Play", "Level1", 2);
        Assert.Contains("analytics: event Menu, Play, Level1, 2", Output);
    }
}

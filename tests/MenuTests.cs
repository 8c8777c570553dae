/*
 * Checks the main menu and the level selection screen: the intro reveals Play, MoreFun and RateUs
 * one after another, Escape opens an exit prompt, and the menu buttons print ad, store and quit
 * lines. On selection, the picked level's image turns green and the other red, and Next loads that
 * level's spa scene only once a level is picked.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayerTest
{
    [Fact]
    public void IntroShowsPlayMoreFunAndRateUsInTurn()
    {
        // Each button stays hidden until the animation before it reports its end.
        Assert.False(Active("Play"));
        Do("anim Title SecondHalfEnd");
        Assert.True(Active("Play"));
        Assert.False(Active("MoreFun"));
        Do("anim Play PlayButtonAnimationSecond");
        Assert.True(Active("MoreFun"));
        Assert.False(Active("RateUs"));
        Do("anim MoreFun MoreFunAnimationFinish");
        Assert.True(Active("RateUs"));
    }

    [Fact]
    public void EscapeOpensTheExitPromptWhereNoClosesAndYesQuits()
    {
        Do("key Escape");
        Assert.True(Active("ExitMenu"));
        // Yes and No appear only after the prompt's pop-up animation ends.
        Assert.False(Active("Yes"));
        Do("anim ExitMenu ExitAnimationPopUp1");
        Assert.True(Active("Yes"));
        Assert.True(Active("No"));
        Do("click MainMenu.ExitNo");
        Assert.False(Active("ExitMenu"));
        // No must close the prompt without printing quit.
        Assert.DoesNotContain("quit", Output);
        Do("click MainMenu.ExitYes");
        Assert.Contains("quit", Output);
    }

    [Fact]
    public void MoreFunOpensChartboostsMoreAppsAndRateUsTheStorePage()
    {
        Do("click MainMenu.MoreFun", "click MainMenu.RateUs");
        Assert.Contains("ad: Chartboost more apps at Home Screen", Output);
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.girls.pj.party", Output);
    }

    [Fact]
    public void PlayLoadsSelection()
    {
        Do("click MainMenu.Play");
        Assert.Contains("scene: Selection", Output);
        Assert.Contains("analytics: screen Selection", Output);
    }

    [Theory]
    [InlineData("Level1", "Level2", "SpaScene1")]
    [InlineData("Level2", "Level1", "SpaScene2")]
    public void ALevelTurnsGreenTheOtherRedAndNextLoadsItsSpa(string level, string other, string spa)
    {
        Do("click MainMenu.Play");
        Assert.False(Active("Next"));
        // Both levels are clicked before the chosen one, so the final colours show that the last
        // click decides.
        Do("click SelectionScreen.Level2", "click SelectionScreen.Level1", "click SelectionScreen." + level);
        Assert.Equal("green", Get<Image>(level).sprite.name);
        Assert.Equal("red", Get<Image>(other).sprite.name);
        Assert.True(Active("Next"));
        Do("click SelectionScreen.NextButton");
        Assert.Contains("scene: " + spa, Output);
    }

    [Fact]
    public void NextWithoutALevelStaysOnSelection()
    {
        Do("click MainMenu.Play", "click SelectionScreen.NextButton");
        Assert.DoesNotContain("scene: Spa", Output);
        // With nothing picked, Next leaves the scene unchanged and Level1 stays red.
        Assert.Equal("red", Get<Image>("Level1").sprite.name);
    }

    [Fact]
    public void EscapeOnSelectionGoesBackToMainMenu()
    {
        Do("click MainMenu.Play", "key Escape");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}

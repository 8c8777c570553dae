/*
 * Covers the makeup, nail decoration and dress-up scenes. Tests load a scene directly, press its
 * buttons, and judge the result by which of the numbered look objects name1..nameN is active, plus
 * the sounds, ads and analytics in the captured output and the spawned clones in Host.objects. One
 * test carries makeup picks through the nail scene into dress-up to check that they are kept.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MakeoverTests : PlayerTest
{
    /// <summary>The look that is shown among name1 to nameCount, 0 for none; -1 where more are.</summary>
    static int Shown(string name, int count)
    {
        // For example, with only Lens3 active the result is 3; with none active FirstOrDefault
        // gives 0; with Lens2 and Lens5 both active it is -1.
        var shown = Enumerable.Range(1, count).Where(i => Player.Find(name + i).activeSelf).ToList();
        return shown.Count > 1 ? -1 : shown.FirstOrDefault();
    }

    [Theory]
    [InlineData("EyeLens", "Lens", "eyeParticels")]
    [InlineData("Blusher", "Blush", "eyeParticels")]
    [InlineData("LipStick", "Lipstick", "lipParticles")]
    [InlineData("EyeShader", "EyeShadow", "eyeParticels")]
    public void EachMakeupButtonCyclesEightLooksWithASoundAndSparkles(string button, string look, string sparkles)
    {
        Player.Load("MakeUpScene1");
        Assert.Contains("analytics: screen MakeUpScene1", Output);
        // Nothing is shown at first, so press n shows look n % 8 + 1: the first press gives 2, the
        // seventh 8, and the eighth wraps to 1.
        Assert.Equal(0, Shown(look, 8));
        for (int press = 1; press <= 8; press++)
        {
            Do("click MakeupController." + button);
            Assert.Equal(press % 8 + 1, Shown(look, 8));
        }
        Assert.Equal(8, Count("sound: complete"));
        // Unity names an instantiated copy after its prefab with "(Clone)" appended, which is how
        // the sparkles are found.
        Assert.Contains(Host.objects, go => go.name == sparkles + "(Clone)");
    }

    [Fact]
    public void NailNextAndBackStepThroughTheGroupsAndTheFourthNextLoadsDressUp()
    {
        Player.Load("NailDecoration");
        Assert.Contains("analytics: screen NailDecoration", Output);
        var groups = new[] { "PolishGroup", "TextureGroup", "RingGroup", "TattooGroup" };
        // All active groups are joined, so two groups active at once would give "A,B" and fail the
        // equality checks.
        string Group() => string.Join(",", groups.Where(Active));
        Assert.Equal("PolishGroup", Group());
        // Back on the first group must leave it in place.
        Do("click NailDecorationController.BackButton");
        Assert.Equal("PolishGroup", Group());
        Do("click NailDecorationController.NextButton");
        Assert.Equal("TextureGroup", Group());
        Do("click NailDecorationController.NextButton");
        Assert.Equal("RingGroup", Group());
        Do("click NailDecorationController.BackButton");
        Assert.Equal("TextureGroup", Group());
        Do("click NailDecorationController.NextButton", "click NailDecorationController.NextButton");
        Assert.Equal("TattooGroup", Group());
        // Count searches all the captured output, so the number of ads before the last Next is
        // taken as the baseline.
        var ads = Count("ad: Chartboost interstitial");
        Do("click NailDecorationController.NextButton");
        Assert.Equal("DressUpScene", SceneManager.GetActiveScene().name);
        // One ad from the nails' last Next, one from DressUpScene's start.
        Assert.Equal(ads + 2, Count("ad: Chartboost interstitial"));
    }

    [Theory]
    [InlineData("NailPolish", "Polish", 8)]
    [InlineData("Texture", "Texture", 14)]
    [InlineData("Ring", "Ring", 8)]
    [InlineData("Tatoo", "Tattoo", 8)]
    public void EachNailPickShowsTheOnePickedAndHidesTheRest(string button, string look, int count)
    {
        Player.Load("NailDecoration");
        // Picking from the last to the first means each click must hide the look picked just
        // before it; each pick also spawns one particles clone.
        for (int i = count; i >= 1; i--)
        {
            Do($"click NailDecorationController.{button}{i}");
            Assert.Equal(i, Shown(look, count));
        }
        Assert.Equal(count, Host.objects.Count(go => go.name == "particles(Clone)"));
    }

    [Fact]
    public void MakeupNextSavesThePicksThatDressUpShows()
    {
        Player.Load("MakeUpScene1");
        // Traced with n % 8 + 1 from none: three EyeLens presses give 4, one Blusher gives 2, and
        // nine EyeShader presses give 2,3,...,8,1,2, ending at 2. Lipstick is never pressed and is
        // expected to show 1 in dress-up.
        Do("click MakeupController.EyeLens", "click MakeupController.EyeLens", "click MakeupController.EyeLens", "click MakeupController.Blusher");
        Do(Enumerable.Repeat("click MakeupController.EyeShader", 9).ToArray());
        Do("click MakeupController.NextButton");
        Assert.Equal("NailDecoration", SceneManager.GetActiveScene().name);
        // Four Next presses go from the first nail group through the last to DressUpScene, as the
        // nail step test shows.
        Do(Enumerable.Repeat("click NailDecorationController.NextButton", 4).ToArray());
        Assert.Contains("analytics: screen DressUpScene", Output);
        Assert.Equal(new[] { 4, 2, 1, 2 }, new[] { "Lens", "Blush", "Lipstick", "EyeShadow" }.Select(look => Shown(look, 8)));
    }

    [Theory]
    [InlineData("Hair", "Hair", 5)]
    [InlineData("Shoe", "Shoe", 6)]
    [InlineData("Dress", "Dress", 7)]
    public void HairShoeAndDressCycleTheirLooks(string button, string look, int count)
    {
        Player.Load("DressUpScene");
        // Dress-up starts on look 1, so press n shows n % count + 1 and the last press wraps back
        // to 1.
        Assert.Equal(1, Shown(look, count));
        for (int press = 1; press <= count; press++)
        {
            Do("click DressUpController." + button);
            Assert.Equal(press % count + 1, Shown(look, count));
        }
        Assert.Equal(count, Count("sound: complete"));
    }

    [Fact]
    public void CameraShowsThePhotoFrameWhoseHomeLoadsMainMenuAndRateUsOpensTheStore()
    {
        Player.Load("DressUpScene");
        Assert.False(Active("Frame"));
        Do("click DressUpController.CameraButton");
        Assert.Contains("sound: capture", Output);
        // The camera hides the dressing buttons and leaves only the frame with Home and RateUs.
        Assert.False(Active("Camera") || Active("HairButton") || Active("ShoeButton") || Active("DressButton"));
        Assert.True(Active("Frame") && Active("Home") && Active("RateUs"));
        Do("click DressUpController.RateUsButton");
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.girls.", Output);
        Do("click DressUpController.HomeButton");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EndScenesHomeAndRateUsDoTheSame()
    {
        Player.Load("DressUpScene");
        // The camera is pressed first so that the end screen's buttons are reachable.
        Do("click DressUpController.CameraButton", "click EndScene.RateUsButton");
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.girls.", Output);
        Do("click EndScene.HomeButton");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }
}

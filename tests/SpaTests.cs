/*
 * Walks the nine spa steps of SpaScene1, each unlocked by the one before, and the timed steam that
 * leads to the makeup scene. Steps holds the commands that finish each step, and PlayTo(n) replays
 * the first n of them so that a test starts with step n + 1 unlocked. Tests check SpaController's
 * pressable flags, whether an Animator is enabled, which tools are active, and the Controller
 * counter. Helpers look objects up on every call, so they read whatever scene is current.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SpaTests : PlayerTest
{
    /// <summary>The spa's steps in play order: soap, shower, towel, pimples, scrub, eyebrows, dark
    /// circles, cucumbers, lotion.</summary>
    static readonly string[][] Steps =
    {
        new[] { "click SpaController.SoapButton", "touch Soap Spot*" },
        new[] { "click SpaController.ShowerButton", "touch Shower Spot*" },
        new[] { "click SpaController.TowelButton", "drag 300 400", "anim WaterDrops dustFinishAnimation" },
        new[] { "click SpaController.PimpleRemoverButton", "touch Remover Pimple*" },
        new[] { "click SpaController.ScrubButton", "touch Scrub Face", "anim ScrubFoam CompleteScrubAniamtion",
                "click SpaController.ShowerButton", "touch Shower Face", "anim ScrubFoam ScrubReverseFisnish" },
        new[] { "click SpaController.PulkerButton", "touch Tweezers Hair*", "untouch Tweezers Hair*" },
        new[] { "click SpaController.EyeRollerButton", "touch EyeRoller DarkCircles", "anim DarkCircles dustFinishAnimation" },
        new[] { "click SpaController.CucmberButton", "click SpaController.CucmberOne", "click SpaController.CucmberTwo",
                "anim Cucumber1 Cumber!animationFisinh", "anim Cucumber2 Cumber2AnimationFinish" },
        new[] { "click SpaController.LotionButton", "click SpaController.UseLotion", "anim Lotion LotionAnimationFinish" },
    };

    /// <summary>
    /// The base constructor runs first and restarts the player at MainMenu; this one then enters
    /// SpaScene1 through Level1.
    /// </summary>
    public SpaTests()
    {
        Do("click MainMenu.Play", "click SelectionScreen.Level1", "click SelectionScreen.NextButton");
    }

    static SpaController Spa => Get<SpaController>("SpaController");
    static int Counter => Get<Controller>("Controller").counter;
    /// <summary>
    /// This checks only that the Animator component is enabled, not which state it plays.
    /// </summary>
    static bool Running(string name) => Get<Animator>(name).enabled;

    /// <summary>
    /// PlayTo(0) does nothing; PlayTo(9) runs every step through the lotion, leaving only the
    /// steam.
    /// </summary>
    static void PlayTo(int step)
    {
        foreach (var commands in Steps.Take(step))
        {
            Do(commands);
        }
    }

    [Fact]
    public void SoapIsDoneOnce39SpotsAreSoapedAndUnlocksTheShower()
    {
        Assert.Contains("analytics: screen SpaScene1", Output);
        Do("click SpaController.SoapButton");
        // Spots 1 to 38 leave Spot38 visible and the shower locked; the 39th spot finishes the
        // soap.
        for (int i = 1; i < 39; i++)
        {
            Do("touch Soap Spot" + i);
        }
        Assert.True(Get<Image>("Spot38").enabled);
        Assert.False(Spa.showerButtonPressable);
        Do("touch Soap Spot39");
        Assert.True(Spa.showerButtonPressable);
        Assert.True(Running("ShowerButton"));
        Assert.False(Active("Soap"));
    }

    [Fact]
    public void RinsedSpotsCountDownStartingTheDustAt25AndUnlockingTheTowelAt0()
    {
        PlayTo(1);
        Do("click SpaController.ShowerButton");
        // The counter drops by one per rinsed spot, so 13 rinses leave 26 and the 14th reaches 25,
        // where Dust starts and WaterDrops hides.
        for (int i = 1; i <= 13; i++)
        {
            Do("touch Shower Spot" + i);
        }
        Assert.Equal(26, Counter);
        Assert.False(Running("Dust"));
        Do("touch Shower Spot14");
        Assert.True(Running("Dust"));
        Assert.False(Active("WaterDrops"));
        // The wildcard touch used in Steps finishes the rinse, bringing the counter to 0 and the
        // drops back.
        Do("touch Shower Spot*");
        Assert.Equal(0, Counter);
        Assert.True(Spa.towelButtonPressable);
        Assert.True(Running("TowelButton"));
        Assert.True(Active("WaterDrops"));
        Assert.False(Active("Shower"));
    }

    [Fact]
    public void DraggingTheTowelRunsTheDropsWhoseEndUnlocksThePimpleRemover()
    {
        PlayTo(2);
        // The drops finishing before any drag must not unlock the next step; only a drag followed
        // by the finish does.
        Do("click SpaController.TowelButton", "anim WaterDrops dustFinishAnimation");
        Assert.False(Spa.pimplePickerButtonPressable);
        Do("drag 300 400", "anim WaterDrops dustFinishAnimation");
        Assert.True(Spa.pimplePickerButtonPressable);
        Assert.False(Active("Towel"));
    }

    [Fact]
    public void EachPimplePopsWithAnOuchAndSixUnlockTheScrub()
    {
        PlayTo(3);
        Do("click SpaController.PimpleRemoverButton", "touch Remover Pimple1", "touch Remover Pimple2",
           "touch Remover Pimple3", "touch Remover Pimple4", "touch Remover Pimple5");
        Assert.True(Active("Remover"));
        Assert.False(Spa.scrubButtonPressable);
        Do("touch Remover Pimple6");
        Assert.True(Spa.scrubButtonPressable);
        Assert.False(Active("Pimple6"));
        // Each pimple spawns one ouchSound clone, so six pops leave six.
        Assert.Equal(6, Host.objects.Count(go => go.name == "ouchSound(Clone)"));
    }

    [Fact]
    public void TheScrubGoesOnAndTheShowerPlaysItBackToTheFinishedFace()
    {
        PlayTo(4);
        Do("click SpaController.ScrubButton", "touch Scrub Face");
        Assert.True(Active("ScrubFoam"));
        Assert.False(Spa.showerButtonPressable);
        Do("anim ScrubFoam CompleteScrubAniamtion");
        Assert.True(Spa.showerButtonPressable);
        Assert.False(Active("Scrub"));
        Do("click SpaController.ShowerButton", "touch Shower Face");
        // Showering the foamed face plays the foam in reverse; the face swaps only on that
        // animation's end event.
        Assert.True(Get<Animator>("ScrubFoam").GetCurrentAnimatorStateInfo(0).IsName("ScrubReverse"));
        Assert.True(Active("FaceBefore"));
        Do("anim ScrubFoam ScrubReverseFisnish");
        Assert.False(Active("FaceBefore"));
        Assert.True(Active("FaceAfter"));
        Assert.False(Active("Shower"));
    }

    [Fact]
    public void TheTweezersPluckTenHairsThenTheEyeRollerIsInUse()
    {
        // No earlier steps are played here, so the tweezers are used straight from the scene's
        // start; the pick sprite and Hair1's frozen X and rotation show a hair is gripped.
        Do("click SpaController.PulkerButton", "touch Tweezers Hair*");
        Assert.Equal("pick", Get<Image>("Tweezers").sprite.name);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation, Get<Rigidbody2D>("Hair1").constraints);
        // Nine releases leave the tweezers unpicked and the roller locked; the tenth unlocks it
        // and sets useEyeRoller.
        for (int i = 1; i < 10; i++)
        {
            Do("untouch Tweezers Hair" + i);
        }
        Assert.Equal("unpick", Get<Image>("Tweezers").sprite.name);
        Assert.False(Spa.eyeRollerButtonPressable);
        Do("untouch Tweezers Hair10");
        Assert.True(Spa.eyeRollerButtonPressable);
        Assert.True(Spa.useEyeRoller);
        Assert.False(Active("Tweezers"));
    }

    [Fact]
    public void TheEyeRollerStartsTheDarkCirclesWhoseEndUnlocksTheCucumber()
    {
        PlayTo(6);
        // As with the towel, the circles finishing before the roller touches them must not unlock
        // the cucumber.
        Do("click SpaController.EyeRollerButton", "anim DarkCircles dustFinishAnimation");
        Assert.False(Spa.cucumberButtonPressable);
        Do("touch EyeRoller DarkCircles", "anim DarkCircles dustFinishAnimation");
        Assert.True(Spa.cucumberButtonPressable);
        Assert.False(Active("EyeRoller"));
    }

    [Fact]
    public void BothCucumbersFinishedUnlockTheLotion()
    {
        PlayTo(7);
        Do("click SpaController.CucmberButton");
        Assert.True(Active("Cucumber1") && Active("Cucumber2"));
        // Each cucumber has its own finish event, and the lotion needs both.
        Do("click SpaController.CucmberOne", "anim Cucumber1 Cumber!animationFisinh");
        Assert.False(Spa.lotionButtonPressable);
        Do("click SpaController.CucmberTwo", "anim Cucumber2 Cumber2AnimationFinish");
        Assert.True(Spa.lotionButtonPressable);
    }

    [Fact]
    public void TheLotionsEndRunsTheMaskAndUnlocksTheSteam()
    {
        PlayTo(8);
        Do("click SpaController.LotionButton", "click SpaController.UseLotion");
        Assert.False(Running("Mask"));
        Do("anim Lotion LotionAnimationFinish");
        Assert.True(Running("Mask"));
        Assert.True(Spa.steamButtonPressable);
    }

    [Theory]
    [InlineData("Level1", "MakeUpScene1")]
    [InlineData("Level2", "MakeUpScene2")]
    public void FiveSecondsOfSteamShowAnAdThenItsMakeupScene(string level, string makeup)
    {
        // Restarting resets the player, so the chosen level is picked again from MainMenu rather
        // than the Level1 the constructor entered.
        Start("1,1,1,1");
        Do("click MainMenu.Play", "click SelectionScreen." + level, "click SelectionScreen.NextButton");
        PlayTo(9);
        var ads = Count("ad: Chartboost interstitial");
        // At 4.9 s the steam is still up; 0.2 s more crosses five seconds, which must load the
        // makeup scene with exactly one new interstitial.
        Do("click SpaController.SteamButton", "wait 4.9");
        Assert.True(Active("Steam"));
        Do("wait 0.2");
        Assert.Equal(makeup, SceneManager.GetActiveScene().name);
        Assert.Equal(ads + 1, Count("ad: Chartboost interstitial"));
    }

    [Fact]
    public void TheToolInUseFollowsThePointerWhileItIsHeld()
    {
        Do("click SpaController.SoapButton", "drag 300 500", "wait 0.5");
        Assert.Equal(new Vector3(300, 500, 0), Player.Find("Soap").transform.position);
    }

    [Fact]
    public void AStepsButtonDoesNothingBeforeItIsUnlocked()
    {
        // Every locked button is clicked on a fresh scene, and the 5 s wait covers the steam's
        // delay, so a wrongly started steam would have changed the scene.
        Do("click SpaController.ShowerButton", "click SpaController.TowelButton", "click SpaController.PimpleRemoverButton",
           "click SpaController.ScrubButton", "click SpaController.EyeRollerButton", "click SpaController.CucmberButton",
           "click SpaController.LotionButton", "click SpaController.SteamButton", "wait 5");
        foreach (var tool in new[] { "Shower", "Towel", "Remover", "Scrub", "EyeRoller", "Cucumber1", "Lotion", "Steam" })
        {
            Assert.False(Active(tool), tool);
        }
        Assert.Equal("SpaScene1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ASpotWhoseColliderIsOffDoesNotCountAgain()
    {
        // After the first touch, releasing and touching Spot1 again must leave the counter at 1.
        Do("click SpaController.SoapButton", "touch Soap Spot1", "untouch Soap Spot1", "touch Soap Spot1");
        Assert.Equal(1, Counter);
    }

    [Fact]
    public void SpawnedSoundsGoAfterASecondAndParticlesAfterThreeOnTheForegroundLayer()
    {
        PlayTo(1);
        // Finishing the soap spawns the completion clones, which are looked up right away.
        var particle = Player.Find("completeParticle(Clone)");
        // Timeline: the sound is still there at 1.0 s and gone at 1.1 s; the particle is active at
        // 3.0 s and inactive at 3.1 s.
        Do("wait 1");
        Assert.Equal("Foreground", particle.GetComponent<Renderer>().sortingLayerName);
        Assert.NotNull(Player.Find("completeSound(Clone)"));
        Do("wait 0.1");
        Assert.Null(Player.Find("completeSound(Clone)"));
        Do("wait 1.9");
        Assert.True(particle.activeInHierarchy);
        Do("wait 0.1");
        Assert.False(particle.activeInHierarchy);
    }
}

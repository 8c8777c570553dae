// The scenes, built in code in place of Unity's scene files: blank objects with just the components,
// tags and settings that the scripts use.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static GameObject completeSound, ouchSound, completeParticle, particles, eyeParticels, lipParticles;
    static GoogleAnalyticsV4 googleAnalytics;
    static string adServer;

    /// <summary>Makes the prefabs that every scene uses and registers each scene's builder.</summary>
    public static void Register(string adServerUrl)
    {
        adServer = adServerUrl;
        completeSound = new GameObject("completeSound", typeof(DeactiveParticle));
        ouchSound = new GameObject("ouchSound", typeof(DeactiveParticle));
        completeParticle = Particles("completeParticle");
        particles = Particles("particles");
        eyeParticels = Particles("eyeParticels");
        lipParticles = Particles("lipParticles");
        googleAnalytics = new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV4>();
        Host.Register("MainMenu", MainMenuScene);
        Host.Register("Selection", SelectionScene);
    }

    static GameObject Particles(string name) =>
        new GameObject(name, typeof(ParticleDesroyer), typeof(ParticleLayer), typeof(ParticleEmitter), typeof(Renderer));

    static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        go.transform.parent = parent?.transform;
        return go;
    }

    static void Analytics()
    {
        Make("Analytics").AddComponent<UniversalAnalytics>().GAPrefab = googleAnalytics;
    }

    static void MainMenuScene()
    {
        var menu = Make("MainMenu").AddComponent<MainMenu>();
        menu.nameAnimator = Make("Title").AddComponent<Animator>();
        menu.playButton = Make("Play");
        menu.playButtonAnimator = menu.playButton.AddComponent<Animator>();
        menu.moreFunButton = Make("MoreFun");
        menu.moreFunButtonAnimator = menu.moreFunButton.AddComponent<Animator>();
        menu.rateUsButton = Make("RateUs");
        menu.exitMenu = Make("ExitMenu");
        menu.exitMenuAnimator = menu.exitMenu.AddComponent<Animator>();
        menu.exitYesButton = Make("Yes", false, menu.exitMenu);
        menu.exitNoButton = Make("No", false, menu.exitMenu);
        menu.highscoreURL = adServer + "/ads_mediations.php?package=com.example.girls.rock.band";

        var blink = Make("Blink").AddComponent<BlinkEffect>();
        blink.onEfect = Make("BlinkOn");
        blink.offEffect = Make("BlinkOff", false);

        var feathers = Make("Feathers").AddComponent<FeatherController>();
        feathers.feathers = new[] { Make("Feather1"), Make("Feather2") };
        feathers.feathers[0].transform.position = new Vector3(120, 900, 0);
        feathers.feathers[1].transform.position = new Vector3(360, 1000, 0);
        Make("End", tag: "End");
        Analytics();
    }

    static void SelectionScene()
    {
        var selection = Make("Selection").AddComponent<SelectionScreen>();
        selection.greenSelectLevel = new Sprite { name = "green" };
        selection.redSelectLevel = new Sprite { name = "red" };
        selection.levelOne = Make("Level1").AddComponent<Image>();
        selection.levelTwo = Make("Level2").AddComponent<Image>();
        selection.nextButton = Make("Next");
        Analytics();
    }
}

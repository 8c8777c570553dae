// The scenes, built in code in place of Unity's scene files: blank objects with just the components,
// tags and settings that the scripts use.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and sets every script field to them. Register must run after
/// Host.Reset and before the first load, because Reset clears the builders it adds.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are made in Register, outside any scene build, so they are prefabs. They never enter a
    /// scene's object list and come into play only through Instantiate.
    /// </summary>
    static GameObject completeSound, ouchSound, completeParticle, particles, eyeParticels, lipParticles;
    static GoogleAnalyticsV4 googleAnalytics;
    /// <summary>
    /// The local ad server's base URL, joined to MainMenu's settings path each time the menu is
    /// built.
    /// </summary>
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
        // The GoogleAnalyticsV4 object is also an asset. AddComponent wakes only objects in the
        // scene, so nothing runs its Awake here.
        googleAnalytics = new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV4>();
        Host.Register("MainMenu", MainMenuScene);
        Host.Register("Selection", SelectionScene);
        // Both spa scenes share one builder, and so do both makeup scenes. Each load builds a
        // fresh copy, and nothing in the builder tells the two apart.
        Host.Register("SpaScene1", SpaScene);
        Host.Register("SpaScene2", SpaScene);
        Host.Register("MakeUpScene1", MakeupScene);
        Host.Register("MakeUpScene2", MakeupScene);
        Host.Register("NailDecoration", NailScene);
        Host.Register("DressUpScene", DressUpScene);
    }

    /// <summary>
    /// A particle prefab: its two scripts plus an emitter and a renderer, whose sortingLayerName
    /// starts at Default.
    /// </summary>
    static GameObject Particles(string name) =>
        new GameObject(name, typeof(ParticleDesroyer), typeof(ParticleLayer), typeof(ParticleEmitter), typeof(Renderer));

    /// <summary>
    /// While a scene is built, the new object joins it at once. SetActive(true) asks for Awake, but
    /// WakeAll does nothing while building, so Awake waits until Load finishes. The parent is set
    /// last and only affects activeInHierarchy: an active child under an inactive parent counts as
    /// inactive.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        go.transform.parent = parent?.transform;
        return go;
    }

    /// <summary>
    /// Gives an object only an Animator. With running false the animator is disabled, so the anim
    /// command reports it as not running and Look shows it off until a script enables it.
    /// </summary>
    static Animator Animated(string name, bool running = true, string tag = "Untagged")
    {
        var animator = Make(name, tag: tag).AddComponent<Animator>();
        animator.enabled = running;
        return animator;
    }

    /// <summary>Looks name1 to nameCount, hidden but for the first where firstShown.</summary>
    static GameObject[] Looks(string name, int count, bool firstShown = false, GameObject parent = null)
    {
        var looks = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Numbers start at 1: Looks("Lens", 8) gives Lens1 to Lens8, all inactive. With
            // firstShown, as for Hair in DressUpScene, only Hair1 starts active.
            looks[i] = Make(name + (i + 1), firstShown && i == 0, parent);
        }
        return looks;
    }

    static void Analytics()
    {
        // Every scene gets its own Analytics object, and all of them point at the one
        // GoogleAnalytics asset made in Register.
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
        // Yes and No start inactive under ExitMenu, so showing them also needs ExitMenu active.
        menu.exitYesButton = Make("Yes", false, menu.exitMenu);
        menu.exitNoButton = Make("No", false, menu.exitMenu);
        // Keeps the path and query of the field's starting URL and puts the local server in front
        // of them. A field whose path and query are /get?id=1 becomes adServer followed by
        // /get?id=1. The field must already hold an absolute URL, or the Uri constructor throws.
        menu.adSettingsURL = adServer + new System.Uri(menu.adSettingsURL).PathAndQuery;

        var blink = Make("Blink").AddComponent<BlinkEffect>();
        blink.onEfect = Make("BlinkOn");
        blink.offEffect = Make("BlinkOff", false);

        var feathers = Make("Feathers").AddComponent<FeatherController>();
        feathers.feathers = new[] { Make("Feather1"), Make("Feather2") };
        // The feathers start at set screen positions, which Look reports; Transform.position
        // otherwise starts at zero.
        feathers.feathers[0].transform.position = new Vector3(120, 900, 0);
        feathers.feathers[1].transform.position = new Vector3(360, 1000, 0);
        Make("End", tag: "End");
        Analytics();
    }

    static void SelectionScene()
    {
        var selection = Make("Selection").AddComponent<SelectionScreen>();
        // Named sprites let Look report whether each level image shows green or red. Both images
        // start with no sprite.
        selection.greenSelectLevel = new Sprite { name = "green" };
        selection.redSelectLevel = new Sprite { name = "red" };
        selection.levelOne = Make("Level1").AddComponent<Image>();
        selection.levelTwo = Make("Level2").AddComponent<Image>();
        selection.nextButton = Make("Next");
        Analytics();
    }

    /// <summary>Each tool meets what its script checks: the soap and shower meet the spots, the remover
    /// the pimples, the tweezers the hairs, the eye roller the dark circles, and the scrub
    /// and shower the face.</summary>
    static void SpaScene()
    {
        var spa = Make("SpaController").AddComponent<SpaController>();
        var controller = Make("Controller").AddComponent<Controller>();
        // Controller and SpaController hold each other, set both ways here before any Awake runs.
        spa.obj = controller;
        spa.completeSound = completeSound;
        spa.ouchSound = ouchSound;
        controller.spaControllerObjects = spa;
        controller.completeParticle = completeParticle;
        // Listing RectTransform gives the Canvas object a RectTransform as its transform instead
        // of a plain Transform.
        spa.myCanvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas)).GetComponent<Canvas>();

        // Every tool button's animator starts running, so anim can set its state at once.
        spa.soapAnimator = Animated("SoapButton");
        spa.showerAnimator = Animated("ShowerButton");
        spa.towelAnimator = Animated("TowelButton");
        spa.pimpleRemoverAnimation = Animated("RemoverButton");
        spa.scrubAnimator = Animated("ScrubButton");
        spa.pulkerAnimator = Animated("TweezersButton");
        spa.eyeRollerAnimator = Animated("EyeRollerButton");
        spa.cucumberAnimator = Animated("CucumberButton");
        spa.lotionAnimator = Animated("LotionButton");
        spa.steamAnimator = Animated("SteamButton");

        // Of the in-play tools, only Soap, Shower and Scrub carry tags; the others stay Untagged.
        spa.soapUseInGame = Make("Soap", tag: "Soap");
        spa.showerUseInGame = Make("Shower", tag: "Shower");
        spa.towelUseInGame = Make("Towel");
        spa.pimpleRemoverUseInGame = Make("Remover");
        spa.pimpleRemoverUseInGame.AddComponent<PimpleCollider>().spaControllerObjects = spa;
        spa.scrubUseInGame = Make("Scrub", tag: "Scrub");
        spa.pulkerUseInGame = Make("Tweezers");
        var tweezers = spa.pulkerUseInGame.AddComponent<PulkerCollidier>();
        // The tweezers' Image holds the sprite to be swapped. The sprites are named pick and
        // unpick, so Look shows which one is on.
        tweezers.pulker = spa.pulkerUseInGame.AddComponent<Image>();
        tweezers.pick = new Sprite { name = "pick" };
        tweezers.unpick = new Sprite { name = "unpick" };
        tweezers.spaObject = spa;
        spa.eyeRollerUseInGame = Make("EyeRoller");
        spa.eyeRollerUseInGame.AddComponent<RemoveDark>();
        spa.lotionInGameAnimator = Animated("Lotion");
        // The lotion in play is the animator's own object, not a second one.
        spa.lotionInGame = spa.lotionInGameAnimator.gameObject;
        spa.lotionMaskAnimator = Animated("Mask");
        spa.steamUseInGame = Make("Steam");

        // Dust, WaterDrops and DarkCircles start with disabled animators, and DarkCircles alone is
        // tagged Dark.
        controller.dust = Animated("Dust", false).gameObject;
        spa.waterDropAnimation = Animated("WaterDrops", false);
        controller.waterDrops = spa.waterDropAnimation.gameObject;
        spa.darkCircleAniamtor = Animated("DarkCircles", false, "Dark");

        // Makes 39 spots, Spot1 to Spot39. Each has its own WaterCOntroller pointing back to the
        // controller, a hidden Image and an enabled collider. So touch Soap Spot* reaches all 39
        // at once when Soap is active.
        spa.waterParticles = new GameObject[39];
        for (int i = 0; i < spa.waterParticles.Length; i++)
        {
            spa.waterParticles[i] = Make("Spot" + (i + 1));
            spa.waterParticles[i].AddComponent<WaterCOntroller>().objects = controller;
            spa.waterParticles[i].AddComponent<Image>().enabled = false;
            spa.waterParticles[i].AddComponent<BoxCollider2D>();
        }
        // Ten hairs tagged Hair, each with a collider and a Rigidbody2D.
        spa.eyeBrowHair = new GameObject[10];
        for (int i = 0; i < spa.eyeBrowHair.Length; i++)
        {
            spa.eyeBrowHair[i] = Make("Hair" + (i + 1), tag: "Hair");
            spa.eyeBrowHair[i].AddComponent<BoxCollider2D>();
            spa.eyeBrowHair[i].AddComponent<Rigidbody2D>();
        }
        spa.cucumber = new[] { Animated("Cucumber1").gameObject, Animated("Cucumber2").gameObject };
        // No field holds Pimple1 to Pimple6, so they are reached by name or tag; touch Remover
        // Pimple* meets all six.
        for (int i = 1; i <= 6; i++)
        {
            Make("Pimple" + i, tag: "Pimple");
        }

        // FaceBefore and FaceAfter each go in a one-element array, and ScrubFoam's animator starts
        // off.
        var face = Make("Face").AddComponent<ScrubCollider>();
        face.scrub = Animated("ScrubFoam", false).gameObject;
        face.obj = controller;
        face.spaObject = spa;
        face.finishObject = new[] { Make("FaceBefore") };
        face.NextObject = new[] { Make("FaceAfter") };
        Analytics();
    }

    static void MakeupScene()
    {
        var makeup = Make("MakeupController").AddComponent<MakeupController>();
        // Eight hidden looks of each kind, Lens1 to Lens8 and so on, with none shown at first.
        makeup.lens = Looks("Lens", 8);
        makeup.chickShader = Looks("Blush", 8);
        makeup.lipStick = Looks("Lipstick", 8);
        makeup.eyeShader = Looks("EyeShadow", 8);
        makeup.completeSound = new AudioClip { name = "complete" };
        // eyeParticels wraps the one particle prefab in an array, while lipParticles is the prefab
        // itself.
        makeup.eyeParticels = new[] { eyeParticels };
        makeup.lipParticles = lipParticles;
        Analytics();
    }

    static void NailScene()
    {
        var nails = Make("NailDecorationController").AddComponent<NailDecorationController>();
        nails.nailPolisGroup = Make("PolishGroup");
        nails.textureGroup = Make("TextureGroup");
        nails.ringGroup = Make("RingGroup");
        nails.tatooGroup = Make("TattooGroup");
        // Each nail look is a child of its group, so it counts as active only while the group is
        // too. Texture runs to 14 and the rest to 8.
        nails.nailPolis = Looks("Polish", 8, parent: nails.nailPolisGroup);
        nails.textureForNails = Looks("Texture", 14, parent: nails.textureGroup);
        nails.rings = Looks("Ring", 8, parent: nails.ringGroup);
        nails.tatoo = Looks("Tattoo", 8, parent: nails.tatooGroup);
        nails.nextButton = Make("Next");
        nails.particles = particles;
        Analytics();
    }

    /// <summary>EndScene sits on the photo frame's Home and Rate Us buttons.</summary>
    static void DressUpScene()
    {
        var dressUp = Make("DressUpController").AddComponent<DressUpController>();
        dressUp.lens = Looks("Lens", 8);
        dressUp.chickShader = Looks("Blush", 8);
        dressUp.lipStick = Looks("Lipstick", 8);
        dressUp.eyeShader = Looks("EyeShadow", 8);
        // Hair, shoes and dress each start with their first look shown; the face looks all start
        // hidden.
        dressUp.hairs = Looks("Hair", 5, true);
        dressUp.shoe = Looks("Shoe", 6, true);
        dressUp.dress = Looks("Dress", 7, true);
        dressUp.completeSound = new AudioClip { name = "complete" };
        dressUp.captureSound = new AudioClip { name = "capture" };
        dressUp.buttons = new[] { Make("HairButton"), Make("ShoeButton"), Make("DressButton") };
        dressUp.frame = Make("Frame");
        dressUp.camera = Make("Camera");
        dressUp.sound = Make("Sound");
        dressUp.particles = particles;
        dressUp.homeButton = Make("Home");
        dressUp.rateUsButton = Make("RateUs");
        // Both buttons get an EndScene that knows both buttons. Click EndScene.X finds the Home
        // button's script first, because Home was made first.
        foreach (var button in new[] { dressUp.homeButton, dressUp.rateUsButton })
        {
            var end = button.AddComponent<EndScene>();
            end.homeButton = dressUp.homeButton;
            end.rateUsButton = dressUp.rateUsButton;
        }
        Analytics();
    }
}

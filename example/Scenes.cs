// The engine's part: the three scenes built in code, as the engine would load them, with every
// object and field the scripts use (placeholder objects, no art). Build indexes: 0 main menu,
// 1 level select, 2 gameplay.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each index is the build index Application.LoadLevel asks for; Engine.Reset clears this
    /// table, so it must be filled after every reset.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, MainMenuScene);
        Engine.RegisterScene(1, LevelSelect);
        Engine.RegisterScene(2, Gameplay);
    }

    static void MainMenuScene()
    {
        // Make's GameObject constructor adds the object to the engine's list, so it is part of the
        // scene as soon as it exists.
        MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
        menu.Source = menu.gameObject.AddComponent<AudioSource>();
        menu.clip = new AudioClip();
        Make("InsterstitialCalling").AddComponent<InsterstitialCalling>();
        Make("Ad Controller").AddComponent<GoogleMobileAdsDemoScript>();
    }

    static void LevelSelect()
    {
        LevelController levels = Make("LevelController").AddComponent<LevelController>();
        // Lock1 to Lock10, one for each of the ten levels below.
        levels.Locks = Enumerable.Range(1, 10).Select(n => Make("Lock" + n)).ToArray();
        // Starts hidden; it is the object shown while a chosen level loads.
        levels.Loading = Make("Loading", false);
        levels.audio = levels.gameObject.AddComponent<AudioSource>();
        levels.OnButtonClick = new AudioClip();
        // Index n-1 holds level n, so levels[2] is level 3.
        levels.levels = Enumerable.Range(1, 10).Select(Level).ToArray();

        PanelMove panel = Make("LevelPanel").AddComponent<PanelMove>();
        panel.MovLeftBtn = Make("MovLeftBtn");
        // A Button is added so its enabled flag can be switched when the panel slides.
        panel.MovLeftBtn.AddComponent<Button>();
        panel.MovrightBtn = Make("MovrightBtn");
        panel.MovrightBtn.AddComponent<Button>();
        panel.Panel = Make("Panel");
        Make("Ad Controller").AddComponent<GoogleMobileAdsDemoScript>();
    }

    /// <summary>Level n at PlayerPosition n, with 120 seconds rising by 30 a level.</summary>
    static LevelManager Level(int n)
    {
        // Built without a GameObject; the true argument lets the parameterless constructor be
        // non-public.
        LevelManager level = (LevelManager)Activator.CreateInstance(typeof(LevelManager), true);
        // Level 1 gets the first PlayerPosition, value 0; level 4 gets value 3, which the tests
        // read as Position4.
        level.position = (PlayerPosition)(n - 1);
        // Level 10 therefore gets 390 seconds.
        level.Time = 90 + 30 * n;
        return level;
    }

    static void Gameplay()
    {
        CustomController game = Make("GameController").AddComponent<CustomController>();
        game.gameObject.AddComponent<RCCCarControllerV2>();
        game.audio = game.gameObject.AddComponent<AudioSource>();
        game.OnButtonClick = new AudioClip();
        // Empty arrays rather than null, so a loop over them does nothing.
        game.Paths = new GameObject[0];
        game.Stars = new GameObject[0];
        game.FailedTargetTime = Label("FailedTargetTime");
        game.WinTargetTime = Label("WinTargetTime");
        game.timeText = Label("Clock");
        game.MissionText = Label("MissionText");
        game.MainCamera = Make("MainCamera");
        game.TopCamera = Make("TopCamera");
        game.InSideCamera = Make("InSideCamera");
        game.FrontCamera = Make("FrontCamera", false);
        game.FrontCamera1 = Make("FrontCamera1", false);
        game.FrontCamera2 = Make("FrontCamera2", false);
        game.loading = Make("Loading", false);
        game.level2Wal = Make("level2Wal", false);
        game.level3Wal = Make("level3Wal", false);
        // Each cube is tagged with its own name, e.g. cube3 tagged cube3, and only cube1 (n == 1)
        // is active at load.
        GameObject[] cubes = Enumerable.Range(1, 5).Select(n => Make("cube" + n, n == 1, "cube" + n)).ToArray();
        game.cube1 = cubes[0];
        game.cube2 = cubes[1];
        game.cube3 = cubes[2];
        game.cube4 = cubes[3];
        game.cube5 = cubes[4];
        game.wal1 = Make("wal1");
        game.wal2 = Make("wal2");
        game.destinWal1 = Make("destinWal1", false);
        game.destinWal2 = Make("destinWal2");
        game.craneCamera = Make("craneCamera");
        game.cranRoofcamera = Make("cranRoofcamera", false);
        game.roofBtn = Make("roofBtn", false);
        game.fenceeHome = Make("fenceeHome");
        game.loseDialog = Make("LoseDialog", false);
        game.pauseDialog = Make("PauseDialog", false);
        // This one hidden dialog is shared by Hit, roof and TruckHit, so any of them winning shows
        // the same object.
        GameObject winDialog = Make("WinDialog", false);

        game.Crane = Make("Crane");
        game.Crane.AddComponent<Rigidbody>();
        game.Crane.AddComponent<RCCCarControllerV2>();
        Hit hit = game.Crane.AddComponent<Hit>();
        hit.animation = Make("CraneAnimation");
        hit.animation.AddComponent<Animation>();
        hit.wal = Make("wal");
        // The same object as game.wal1, so the crane script and the controller change one wall, as
        // with destinWal1 below.
        hit.wal1 = game.wal1;
        hit.CranWal1 = Make("CranWal1", false);
        hit.CranWal1.AddComponent<Rigidbody>();
        hit.CranWal2 = Make("CranWal2", false);
        hit.CranWal2.AddComponent<Rigidbody>();
        hit.destinWal = Make("destinWal", false);
        hit.destinWal1 = game.destinWal1;
        hit.CranCamera = Make("CranCamera");
        hit.firstAnimationBtn = Make("firstAnimationBtn", false);
        hit.SecAnimationBtn = Make("SecAnimationBtn", false);
        hit.hook = Make("hook");
        hit.cube1 = cubes[0];
        hit.cube2 = cubes[1];
        hit.cube3 = cubes[2];
        hit.cube4 = cubes[3];
        hit.mainCamera = Make("mainCamera", false);
        hit.Windialog = winDialog;
        hit.LoseDialog = game.loseDialog;
        // DeadImg1 to DeadImg5, all hidden at load.
        hit.DeadImg = Enumerable.Range(1, 5).Select(n => Make("DeadImg" + n, false)).ToArray();

        // CraneRoof starts hidden, and Engine.Wake only wakes scripts on active objects, so this
        // roof script gets no Awake or Start until something shows it.
        roof roofCrane = Make("CraneRoof", false).AddComponent<roof>();
        roofCrane.winDialog = winDialog;
        roofCrane.roofBtn = game.roofBtn;
        game.CraneRoof = roofCrane.gameObject;

        target arrow = Make("Arrow").AddComponent<target>();
        arrow.target1 = cubes[0].transform;
        arrow.target2 = cubes[1].transform;
        arrow.target3 = cubes[2].transform;
        arrow.target4 = cubes[3].transform;

        TruckHit truck = Make("Truck").AddComponent<TruckHit>();
        truck.gameObject.AddComponent<RCCCarControllerV2>();
        // Its tag, Container, differs from its name.
        truck.COntainer = Make("COntainer", true, "Container");
        truck.COntainer.AddComponent<Rigidbody>();
        truck.COntainer.AddComponent<MeshCollider>();
        truck.WinDialog = winDialog;
        // Carries no script; it exists only as something the truck can collide with, recognised by
        // its tag.
        Make("FinalDestination", true, "FinalDestination");
        // Each scene makes its own Ad Controller because loading a scene destroys every object not
        // kept on load.
        Make("Ad Controller").AddComponent<GoogleMobileAdsDemoScript>();
    }

    static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        // The tag is set in the initializer, after the constructor has already added the Transform
        // and registered the object.
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// A new active object holding only a Text, with empty text and black colour.
    /// </summary>
    static Text Label(string name) => Make(name).AddComponent<Text>();
}

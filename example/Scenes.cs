// The game's scenes as the editor would hold them: objects named and tagged as the scripts look
// them up, the scripts attached, their public fields pointing at those objects. Textures that no
// script places get a place on screen here; the rest go to Kit's grid until a script moves them.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder creates objects in an order that matters: explicit assignments first, then Kit.Fill
/// for the remaining fields, then Kit.Alpha on objects Fill may have made.
/// </summary>
public static class Scenes
{
    /// <summary>The products on sale, in the order the store buttons index them.</summary>
    public static readonly string[] Skus = { "noads", "unlockplanes", "unlockplanesandlevels", "unlocklevels", "sku4", "sku5" };

    /// <summary>Where PlaneSelection shows the chosen plane; the menu camera looks straight at it.</summary>
    public static readonly Vector3 Showcase = new Vector3(176.2591f, 3330.421f, -1821.407f);

    public static void RegisterAll()
    {
        // These names are the words accepted by "load" and by the program's first argument.
        Register("Menu", Menu);
        Register("MenuManager", MenuManager);
        Register("Loading", Loading);
        Register("Level", Level);
        Register("LevelResult", LevelResult);
        Register("GameWin", GameWin);
    }

    static void Register(string name, System.Action build)
    {
        // Every build first resets Kit's grid counter, so grid textures start again at cell 0 in
        // each scene. It also registers the three audio clips by name before the scene's own
        // objects are made.
        Engine.RegisterScene(name, () =>
        {
            Kit.NewScene();
            foreach (string clip in new[] { "Click", "COIN", "BLASTNEW" })
                Engine.RegisterAsset(clip, new AudioClip { name = clip });
            build();
        });
    }

    /// <summary>The screen centre of an active GUI texture of that name that a player could touch.</summary>
    public static Vector2 Centre(string name)
    {
        // Only an active, enabled texture whose screen centre lies on screen counts, and the first
        // match in scene order wins. Holders at viewport -2 and textures parked at -1.5, 1.5 or -1
        // fall off screen, so clicking them reports "not on screen".
        GameObject go = Engine.SceneObjects.FirstOrDefault(g => g.name == name && g.guiTexture != null && g.activeInHierarchy
            && g.guiTexture.enabled && OnScreen(g.guiTexture.GetScreenRect().center));
        if (go == null) throw new System.ArgumentException(name + " is not on screen");
        return go.guiTexture.GetScreenRect().center;
    }

    /// <summary>
    /// Bounds are inclusive, so a centre exactly on a screen edge still counts.
    /// </summary>
    static bool OnScreen(Vector2 point) { return point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height; }

    static Camera MainCamera(Vector3 position)
    {
        // The "MainCamera" tag is the one Unity's Camera.main looks for.
        GameObject go = Kit.Make("Main Camera", null, "MainCamera");
        go.transform.position = position;
        return go.AddComponent<Camera>();
    }

    // ---- Menu: the page manager, the menu page, the loading page and a level-complete page ----

    static void Menu()
    {
        // The camera sits 500 units behind the showcase point along z.
        MainCamera(Showcase - new Vector3(0, 0, 500));
        var pages = Kit.Make("PagesManager").AddComponent<PagesManager>();

        // The menu page starts inactive, as do the loading and level-complete pages; all three are
        // handed to PagesManager at the end of this method.
        GameObject page = Kit.Make("Menu", null, null, false);
        Transform at = page.transform;
        var menu = page.AddComponent<Menu>();
        // Eleven level points: indices 0 to 5 start at viewport (-1.5, -1.5) and 6 to 10 at (1.5,
        // 1.5), both off screen until a script moves them.
        menu.levelPoint = Enumerable.Range(0, 11)
            .Select(i => Kit.Texture("levelPoint" + i, at, i <= 5 ? -1.5f : 1.5f, i <= 5 ? -1.5f : 1.5f)).ToArray();
        string[] planes = { "plane_01", "plane02", "plane03", "plane04", "plane_05" };
        // Each plane texture carries its own texture name. Planes 2 and 3 share a place, as do
        // planes 4 and 5.
        menu.plane1Gui = Kit.Texture("plane1Gui", at, -1.5f, 0.34f, 64, 64, planes[0]);
        menu.plane2Gui = Kit.Texture("plane2Gui", at, 1.5f, 0.52f, 64, 64, planes[1]);
        menu.plane3Gui = Kit.Texture("plane3Gui", at, 1.5f, 0.52f, 64, 64, planes[2]);
        menu.plane4Gui = Kit.Texture("plane4Gui", at, 1.5f, 0.145f, 64, 64, planes[3]);
        menu.plane5Gui = Kit.Texture("plane5Gui", at, 1.5f, 0.145f, 64, 64, planes[4]);
        // Holders are inactive and off screen, so only their texture names matter. A script
        // copying one into a visible texture changes the name that "show" prints.
        menu.planPlyGui = Kit.Holder("planPlyGui", at, "play");
        menu.planLockGui = Kit.Holder("planLockGui", at, "lock");
        menu.soundOnGui = Kit.Holder("soundOnGui", at, "soundOn");
        menu.soundOffGui = Kit.Holder("soundOffGui", at, "soundOff");
        menu.regionLockGui = Kit.Holder("regionLockGui", at, "regionLock");
        menu.regionUnlockGui = Kit.Holder("regionUnlockGui", at, "regionUnlock");
        // A y of -1 puts these buttons below the screen.
        menu.noads = Kit.Texture("noads", at, 0.1f, -1);
        menu.rateus = Kit.Texture("rateus", at, 0.8f, -1);
        menu.unlockallPlanes = Kit.Texture("unlockallPlanes", at, 0.18f, -1);
        menu.unlockalllvls = Kit.Texture("unlockalllvls", at, 0.35f, -1);
        menu.selectPlaneGui = Kit.Texture("selectPlaneGui", at, 1, 0.9f);
        menu.boardSLGui = Kit.Texture("boardSLGui", at, 0.17f, 0.25f);
        menu.glassSLGui = Kit.Texture("glassSLGui", at, 0.17f, 0.25f);
        menu.PlayGuiSL = Kit.Texture("PlayGuiSL", at, 0.5f, 0.3f);
        menu.closeGuiSL = Kit.Texture("closeGuiSL", at, 0.74f, 0.6f);
        menu.HelpPopupText = Kit.Text("HelpPopupText", at, 0.3f, 0.55f);
        // Fill comes after the explicit assignments, so it creates only fields still null, such as
        // mapGui or bGTexture, which land in grid cells. The Alpha call below depends on those
        // objects existing.
        Kit.Fill(menu, at);
        // Pages that fade in start hidden.
        Kit.Alpha(0, menu.mapGui, menu.boardSLGui, menu.glassSLGui, menu.PlayGuiSL, menu.closeGuiSL, menu.boardSetGui,
            menu.glassSetgui, menu.boardStoreGui, menu.glassStoreGui, menu.daldalorPresentGui, menu.bGTexture);

        // The store's buttons are the same textures as Menu's buy1 to buy3. Since this code
        // doesn't assign them, they exist only because Fill ran first.
        var store = Kit.Make("Store", at).AddComponent<JStore>();
        store.btn1 = menu.buy1;
        store.btn2 = menu.buy2;
        store.btn3 = menu.buy3;
        // storeObj points back at the store's own object.
        store.storeObj = store.gameObject;

        var selection = Kit.Make("PlaneSelection", at).AddComponent<PlaneSelection>();
        // Five showcase planes, Plane1 to Plane5, all at one point, inactive, tagged PlaneSel and
        // with 60-unit colliders.
        GameObject[] showcase = Enumerable.Range(1, 5).Select(i =>
        {
            GameObject plane = Kit.Solid("Plane" + i, selection.transform, new Vector3(9226.516f, 3856.541f, -1821.407f), 60, "PlaneSel");
            plane.SetActive(false);
            return plane;
        }).ToArray();
        selection.plane1 = showcase[0];
        selection.plane2 = showcase[1];
        selection.plane3 = showcase[2];
        selection.plane4 = showcase[3];
        selection.plane5 = showcase[4];
        selection.nextGui = Kit.Texture("nextGui", at, 0.93f, 0.6f);
        selection.preGui = Kit.Texture("preGui", at, 0.93f, 0.45f);
        selection.selectBtnGui = Kit.Texture("selectBtnGui", at, 0.93f, 0.3f);
        selection.lockGui = Kit.Texture("lockGui", at, 0.45f, 0.7f);
        selection.loadingGui = Kit.Texture("loadingGui", at, 0.45f, 0.45f);
        // The loading texture starts hidden.
        selection.loadingGui.gameObject.SetActive(false);

        // Any unset LSCam fields are created under the menu page.
        Kit.Fill(Kit.Make("LSCam", at).AddComponent<LSCam>(), at);

        GameObject loadingPage = Kit.Make("LoadingPage", null, null, false);
        Kit.Make("Spinner", loadingPage.transform).AddComponent<loading>();

        pages.menuPageObj = page;
        pages.loadingObj = loadingPage;
        pages.levelCompleteObj = LevelCompletePage();

        // The clone gives the in-app script its own array, so changes to it leave Skus unchanged.
        Kit.Make("InApps").AddComponent<DaldaLorInApps>().allSkus = (string[])Skus.Clone();
    }

    // ---- MenuManager: the other menu, with its level strip ----

    static void MenuManager()
    {
        MainCamera(Vector3.zero);
        GameObject go = Kit.Make("MenuManager");
        var manager = go.AddComponent<MenuManager>();
        GameObject strip = Kit.Make("LevelStrip");
        var scroller = strip.AddComponent<LSTweenHandler>();
        // The scroller is disabled, but Fill still gives it its fields under the strip.
        scroller.enabled = false;
        Kit.Fill(scroller, strip.transform);
        manager.LLHObj = strip;
        manager.levelBox = new GUITexture[10];
        manager.playBtnBox = new GUITexture[10];
        manager.levelS = new GUITexture[10];
        // Ten boxes. Each box's play button and levelS texture are children of the box at local
        // (0, 0).
        for (int i = 0; i < 10; i++)
        {
            // Box 0 keeps this place; MenuManager lines the others up after it.
            GUITexture box = Kit.Texture("levelBox" + i, strip.transform, 0.05f, 0.29f);
            manager.levelBox[i] = box;
            manager.playBtnBox[i] = Kit.Texture("playBtnBox" + i, box.transform, 0, 0);
            manager.levelS[i] = Kit.Texture("levelS" + i, box.transform, 0, 0);
        }
        manager.selectGui = Kit.Holder("selectGui", go.transform, "select");
        manager.selectedGui = Kit.Holder("selectedGui", go.transform, "selected");
        manager.soundOnGui = Kit.Holder("soundOnGui", go.transform, "soundOn");
        manager.soundOffGui = Kit.Holder("soundOffGui", go.transform, "soundOff");
        // Fill runs after the boxes and holders exist, so it only adds the bars and boxes that
        // Alpha then hides.
        Kit.Fill(manager, go.transform);
        Kit.Alpha(0, manager.titlebarPS, manager.settingbar, manager.boxGui, manager.Storebar, manager.boxGuiST,
            manager.levelSelbar, manager.boxGuiLS);
    }

    static void Loading()
    {
        MainCamera(Vector3.zero);
        Kit.Make("Spinner").AddComponent<loading>();
    }

    // ---- Level: the flight level ----

    static void Level()
    {
        // The camera object also carries a rigidbody, DestroyerCont, ActivatorFollower (its fields
        // filled at the scene root) and PinchZoom.
        Camera camera = MainCamera(new Vector3(0, 120, -60));
        camera.gameObject.AddComponent<Rigidbody>();
        camera.gameObject.AddComponent<DestroyerCont>();
        Kit.Fill(camera.gameObject.AddComponent<ActivatorFollower>(), null);
        camera.gameObject.AddComponent<PinchZoom>();

        // Five flyable plane objects, F161 to F165, each registered as an asset under its own
        // name.
        for (int n = 1; n <= 5; n++) Plane("F16" + n);
        SteeringControl();
        GameObject pausePage = Kit.Make("PausePage");
        var pause = pausePage.AddComponent<PauseHandler>();
        pause.homeGui = Kit.Texture("homeGui", pausePage.transform, 0.3f, 0.4f);
        pause.retryGui = Kit.Texture("retryGui", pausePage.transform, 0.42f, 0.4f);
        pause.moreGameGui = Kit.Texture("moreGameGui", pausePage.transform, 0.54f, 0.4f);
        pause.closeGui = Kit.Texture("closeGui", pausePage.transform, 0.66f, 0.4f);
        Kit.Fill(pause, pausePage.transform);
        // The pause page, pause button and missile exist in the scene and are also registered
        // under these names.
        Engine.RegisterAsset("PausePage", pausePage);
        Engine.RegisterAsset("pauseBtn", Kit.Texture("pauseBtn", null, 0, 0).gameObject);
        Engine.RegisterAsset("Missile", Kit.Make("Missile"));

        // These five objects are made with names and places only; no field set here points at
        // them.
        Kit.Text("Target", null, 0, 0);
        Kit.Text("ScoreT", null, 0, 0);
        Kit.Texture("MaxPower", null, 0.2f, 0.3f);
        GUITexture airBrake = Kit.Texture("AirBrake", null, 0.3f, 0.3f);
        Kit.Make("AirPlane1");

        GameObject managerObject = Kit.Make("GameManager");
        var manager = managerObject.AddComponent<GameManager>();
        manager.f16pos1 = Kit.Make("Spawn1");
        manager.f16pos1.transform.position = new Vector3(0, 100, 0);
        manager.f16pos2 = Kit.Make("Spawn2");
        manager.f16pos2.transform.position = new Vector3(300, 100, 0);
        GUITexture engine = Kit.Texture("EngineOnOff", null, 0.89f, 0.35f);
        // The engine switch starts inactive, with a start texture named engineStarted.
        engine.gameObject.AddComponent<EngineOnOff>().startTexture = new Texture2D { name = "engineStarted" };
        engine.gameObject.SetActive(false);
        manager.engineOnOff = engine.gameObject;
        manager.map = Kit.Make("Map", null, null, false);
        manager.BoardGui = Kit.Texture("BoardGui", null, 0, 0);
        manager.helpTexture = Kit.Texture("helpTexture", null, 0.17f, 0.2f);
        manager.helpTexture.gameObject.SetActive(false);
        manager.HelpPopText = Kit.Text("HelpPopText", null, 0.2f, 0.1f);
        manager.rollerSliderGui = Kit.Texture("rollerSlider", null, 0.03f, 0.02f);
        manager.sliderhandle = Kit.Texture("sliderhandle", null, 0, 0);
        manager.speedSlider = Kit.Texture("speedSlider", null, 0.9f, 0.1f);
        // The three slider textures start inactive.
        foreach (GUITexture hidden in new[] { manager.rollerSliderGui, manager.sliderhandle, manager.speedSlider })
            hidden.gameObject.SetActive(false);
        manager.airBrake = airBrake;
        // maxTarget is 5, the same as the number of Ring objects made below.
        manager.maxTarget = 5;
        // GameManager, ControlActivator and TimeManager share one object; Fill puts each one's
        // missing objects at the scene root.
        Kit.Fill(manager, null);
        Kit.Fill(managerObject.AddComponent<ControlActivator>(), null);
        Kit.Fill(managerObject.AddComponent<TimeManager>(), null);

        // Rings sit at z = 60, 120, 180, 240 and 300, with 20-unit colliders and the tag "Star".
        for (int i = 1; i <= 5; i++) Kit.Solid("Ring" + i, null, new Vector3(0, 100, 60 * i), 20, "Star");
        Kit.Solid("Clock", null, new Vector3(30, 100, 90), 5, "Clock");
        for (int i = 1; i <= 3; i++) Kit.Solid("Coin" + i, null, new Vector3(-30, 100, 40 * i), 5, "Coins");
        // Tags compare as exact strings, so "Obsticle" must match the spelling used wherever it is
        // checked.
        Kit.Solid("Building", null, new Vector3(80, 50, 200), 40, "Obsticle");
        Kit.Solid("Boundary", null, new Vector3(0, 100, 0), 2000).AddComponent<StayTrigger>();
        // The actions "LevelComplete" and "LevelFail" are the same strings ResultPagesManager
        // switches on under ResultType.
        Kit.Solid("Finish", null, new Vector3(0, 100, 400), 40).AddComponent<OnTriggerCont>().action = "LevelComplete";
        Kit.Solid("FailZone", null, new Vector3(0, -50, 0), 2000).AddComponent<OnTriggerCont>().action = "LevelFail";
        Kit.Solid("AITrigger", null, new Vector3(500, 100, 200), 40).AddComponent<OnTriggerCont>().action = "AI";
        GameObject activator = Kit.Solid("Activator", null, new Vector3(0, 100, 300), 40);
        Kit.Fill(activator.AddComponent<GameObjActivator>(), null);
        GameObject tank = Kit.Solid("Tank", null, new Vector3(100, 0, 300), 10);
        tank.AddComponent<TankController>().missilePointObj = Kit.Make("MissilePoint", tank.transform);
        Kit.Make("Arrow").AddComponent<ArrowLookAt>();
        Kit.Fill(Kit.Make("Water").AddComponent<WaterEffectUV>(), null);

        GameObject destination = Kit.Make("JetDestination", null, "JetDestination");
        destination.transform.position = new Vector3(500, 80, 600);
        GameObject jet = Kit.Make("AIJet");
        jet.transform.position = new Vector3(500, 100, 400);
        // The AI jet has a kinematic rigidbody. Its F16RagdollContAi starts disabled, aimed at the
        // JetDestination object.
        jet.AddComponent<Rigidbody>().isKinematic = true;
        jet.AddComponent<F16RagdollCont>();
        jet.AddComponent<MoveAINormal>();
        var ragdoll = jet.AddComponent<F16RagdollContAi>();
        ragdoll.enabled = false;
        ragdoll.lookAtPos = destination;
        Kit.Fill(ragdoll, jet.transform);
        // AIHull is a grandchild of the jet, placed at the jet's world position and tagged
        // "Obsticle".
        Kit.Solid("AIHull", Kit.Make("AIBody", jet.transform).transform, jet.transform.position, 10, "Obsticle");

        Kit.Make("Follower").AddComponent<forceAddTest>();
    }

    /// <summary>Prefab of a flyable jet, F161 to F165.</summary>
    static void Plane(string name)
    {
        // Tagged Player with a 10-unit collider; a userPressPower of 20 shows in "show" as "power
        // 20".
        GameObject plane = Kit.Solid(name, null, Vector3.zero, 10, "Player");
        plane.AddComponent<Rigidbody>();
        plane.AddComponent<AeroplaneController>().userPressPower = 20;
        plane.AddComponent<AeroplaneUserControl2Axis>();
        plane.AddComponent<AeroplaneControlSurfaceAnimator>();
        plane.AddComponent<AeroplaneAudio>();
        plane.AddComponent<ObjectResetter>();
        plane.AddComponent<LandingGear>();
        // The explosion is an inactive child of the plane.
        plane.AddComponent<CrashController>().explosion = Kit.Make("Explosion", plane.transform, null, false);
        plane.AddComponent<CollectCoin>();
        Kit.Fill(plane.AddComponent<PowerController>(), plane.transform);
        plane.AddComponent<AirCraftControl>();
        // A child tagged "pivot".
        Kit.Make("Pivot", plane.transform, "pivot");
        Engine.RegisterAsset(name, plane);
    }

    /// <summary>Prefab of the on-screen controls: wheel, roller slider, joystick slider and fire button.</summary>
    static void SteeringControl()
    {
        GameObject root = Kit.Make("SteeringControl");
        Kit.Fill(Kit.Make("SteeringMe", root.transform).AddComponent<SteeringMe>(), root.transform);
        // A 90 by 400 pixel slider at the lower left of the screen.
        GUITexture slider = Kit.Texture("slider", root.transform, 0.03f, 0.02f, 90, 400);
        var roller = slider.gameObject.AddComponent<RollerSliderCont>();
        // The roller trims pitch on an axis of its own, so it does not fight the wheel's Horizontal
        // or the joystick's Vertical axis.
        roller.axisName = "Pitch";
        // The moving part is a child of the slider, at viewport (0.02, 0.3).
        roller.movingSlider = Kit.Texture("movingSlider", slider.transform, 0.02f, 0.3f);
        Kit.Fill(roller, root.transform);
        // A 120 by 70 pixel joystick texture at viewport (0, 0).
        Kit.Texture("gui_joystick", root.transform, 0, 0, 120, 70).gameObject.AddComponent<SliderMe>();
        Kit.Make("FireButton", root.transform).AddComponent<FireButton>();
        // The whole control set is registered as one asset under "SteeringControl".
        Engine.RegisterAsset("SteeringControl", root);
    }

    // ---- LevelResult: the page for ResultType ----

    static void LevelResult()
    {
        MainCamera(Vector3.zero);
        var chooser = Kit.Make("ResultPages").AddComponent<ResultPagesManager>();
        // Both pages start inactive. "pref ResultType LevelFail" followed by "load LevelResult"
        // shows only the failed page, and any other value leaves both hidden.
        chooser.levelCompleteObj = LevelCompletePage();
        chooser.levelFailObj = LevelFailedPage();
    }

    static GameObject LevelCompletePage()
    {
        GameObject page = Kit.Make("LevelCompletePage", null, null, false);
        var complete = page.AddComponent<LevelComplete>();
        // The replay and home buttons start off screen at x = 1.5 and -1.5; only the share button
        // starts on screen.
        complete.playAtMGui = Kit.Texture("playAtMGui", page.transform, 1.5f, 0.37f);
        complete.shareAtMGui = Kit.Texture("shareAtMGui", page.transform, 0.3f, 0.37f);
        complete.homeGui = Kit.Texture("homeGui", page.transform, -1.5f, 0.32f);
        Kit.Fill(complete, page.transform);
        // The board and glass textures come from Fill, so Alpha has to run after it.
        Kit.Alpha(0, complete.boardSetGui, complete.glassSetgui);
        return page;
    }

    static GameObject LevelFailedPage()
    {
        GameObject page = Kit.Make("LevelFailedPage", null, null, false);
        var failed = page.AddComponent<LevelFailed>();
        failed.playAtMGui = Kit.Texture("playAtMGui", page.transform, 0.55f, 0.31f);
        failed.shareAtMGui = Kit.Texture("shareAtMGui", page.transform, 0.35f, 0.31f);
        failed.moreGameGui = Kit.Texture("moreGameGui", page.transform, 0.45f, 0.12f);
        failed.reasonText = Kit.Text("reasonText", page.transform, 0.4f, 0.6f);
        Kit.Fill(failed, page.transform);
        Kit.Alpha(0, failed.boardSetGui, failed.glassSetgui);
        return page;
    }

    static void GameWin()
    {
        MainCamera(Vector3.zero);
        GameObject page = Kit.Make("GameWin");
        var win = page.AddComponent<GameWin>();
        // Fill creates every object on this page under it, and Alpha then hides the board and
        // glass textures.
        Kit.Fill(win, page.transform);
        Kit.Alpha(0, win.boardSetGui, win.glassSetgui);
    }
}

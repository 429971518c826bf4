/*
 * Exercises GameMain and SandyLuaIO services after a full Player start. start runs Program.Main
 * for twelve frames, with data and persistent folders under a fresh temp directory. Each test then
 * calls the services from C# or through a Lua chunk run by lua, and stop destroys what the test
 * made, runs a frame and deletes the folder. The events list and the "servicesTests" listener
 * domain are static and shared, so start clears the list and stop removes the listeners. Many
 * services read static hooks such as the SandyCore cameras, PlayerHost input and SdkPlugin
 * settings; tests set these before the call and put them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaInterface;
using NativeSdk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The services GameMain and SandyLuaIO offer Lua, in the Player's start (boot scene, then main),
// called the way Lua calls them: through the binders or as the C# call Lua makes.
public class ServicesTests
{
    /// <summary>
    /// The current test's temp folder. start sets it and stop deletes it, so two tests cannot use
    /// it at the same time.
    /// </summary>
    static string dir;
    static readonly List<SandyEvent> events = new List<SandyEvent>();
    /// <summary>
    /// The Lua state the binders were last applied to. lua binds again only when LuaScriptMgr hands
    /// out a different state, as it does after a quit has disposed the old one.
    /// </summary>
    static LuaState bound;
    /// <summary>
    /// The screen point used for picking and UI checks. The asserts show the ray through it from
    /// the camera at z −10 crosses both cubes.
    /// </summary>
    static readonly Vector3 point = new Vector3(330, 570, 0);

    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    static GameMain start(params string[] eventNames)
    {
        dir = Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"));
        // Runs the whole Player start in this process for twelve frames. Everything below relies
        // on GameMain having started by then, which gm.started confirms.
        Program.Main(new[] { "--frames", "12", "--realtime", "false", "--data", dir + "/Data", "--persistent", dir + "/P" });
        // Clears any quit request left by the start or by an earlier test, since the quit test
        // asserts on this flag.
        PlayerHost.quitRequested = false;
        GameMain gm = GameMain.Instance();
        Assert.True(gm.started);
        events.Clear();
        foreach (string name in eventNames)
            SandyLuaIO.listenerAppEvent(name, e => events.Add(e), "servicesTests");
        return gm;
    }

    static void stop(params UnityEngine.Object[] made)
    {
        SandyLuaIO.removeAllAppEventByDomain("servicesTests");
        foreach (UnityEngine.Object o in made)
            UnityEngine.Object.Destroy(o);
        // Mouse position is static input, so it is reset to keep later tests from picking at the
        // old point. The frame lets the deferred destroys run before the folder is removed.
        PlayerHost.mousePosition = Vector3.zero;
        frames(1);
        Directory.Delete(dir, true);
    }

    // Lua as the game has it: LuaScriptMgr's state with the binders' classes.
    static object[] lua(string chunk)
    {
        // Init runs for every chunk, and the state is fetched after it because it may be a new
        // one.
        LuaScriptMgr.Instance.Init();
        LuaState L = LuaScriptMgr.Instance.getLuaStateNew();
        if (L != bound)
            LuaBinder.Bind(L);
        bound = L;
        return LuaScriptMgr.Instance.DoString(chunk, "servicesTests");
    }

    static GameObject cube(string name, Vector3 pos, int layer)
    {
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        go.layer = layer;
        go.AddComponent<BoxCollider>();
        return go;
    }

    static Camera camera(string name, Vector3 pos)
    {
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        return go.AddComponent<Camera>();
    }

    [Fact]
    public void Picking_returns_the_colliders_under_a_screen_point_unless_UI_is_there()
    {
        GameMain gm = start();
        Camera cam = camera("popCam", new Vector3(0, 0, -10));
        SandyCore.popSceneCam = cam;
        SandyCore.battleMiddleCam = cam;
        GameObject near = cube("near", Vector3.zero, 0), far = cube("far", new Vector3(0, 0, 5), 8);
        PlayerHost.mousePosition = point;

        // Called from Lua through the bound GameMain class. The first hit along the ray is near,
        // at z 0, ten units from the camera.
        Assert.Equal("near", lua("return GameMain.Instance():cameraRaycastHit(0).name")[0]);
        Assert.Equal("far", gm.cameraRaycastHit2(1, 0).collider.name);
        // With distance 100 the ray reaches near. With 5 it stops short of near, which is 10 units
        // away, so the hit has no collider.
        Assert.Equal("near", gm.cameraRaycastHit3(0, point, 100, 8).collider.name);
        Assert.Null(gm.cameraRaycastHit3(0, point, 5, 8).collider);
        // Both cubes come back ordered by distance, near before far.
        Assert.Equal(new[] { "near", "far" }, gm.cameraRaycastAllHit(0, point, 100, 31).Select(h => h.collider.name));
        // A ray cast from (0,0,−10) toward the origin with these arguments returns far alone.
        Assert.Equal(new[] { "far" }, gm.cameraRaycastAllHit2(0, new Vector3(0, 0, -10), Vector3.zero, 100, 0).Select(h => h.collider.name));
        PlayerHost.mousePosition = new Vector3(10, 10, 0);
        // At (10,10) the ray misses both cubes, so the result is null.
        Assert.Null(gm.cameraRaycastHit(0));

        // A UI graphic over the point: the pointer is over UI and the scene is not picked.
        GameObject uiRoot = GameObject.Find("UI Root");
        // A GraphicRaycaster on the UI root and a 100×100 image centred under it make the UI cover
        // point. A frame runs before the checks.
        GraphicRaycaster raycaster = uiRoot.AddComponent<GraphicRaycaster>();
        GameObject button = new GameObject("button");
        button.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        button.AddComponent<Image>();
        button.transform.SetParent(uiRoot.transform, false);
        frames(1);
        Assert.True(gm.IsPointerOverUIObject(point));
        Assert.False(gm.IsPointerOverUIObject(new Vector2(10, 10)));
        PlayerHost.mousePosition = point;
        // While UI covers the point, both the single pick and the all-hits pick return nothing,
        // though the cubes are still there.
        Assert.Null(gm.cameraRaycastHit(0));
        Assert.Empty(gm.cameraRaycastAllHit(0, point, 100, 31));
        stop(cam.gameObject, near, far, button, raycaster);
    }

    [Fact]
    public void Screenshots_are_written_at_the_asked_size_and_freed()
    {
        GameMain gm = start();
        // A 64×32 rect limits the capture. An empty Rect afterwards means the full screen, which
        // the full.png check compares with Screen.width and Screen.height.
        gm.setScreenShotRect(new Rect(0, 0, 64, 32));
        gm.genScreenTex();
        Texture2D tex = gm.getSpecialScreenTex();
        // The relative path ends up under the persistent folder dir/P; the absolute path below is
        // used as is.
        gm.saveScreenTexFile("shots/a.png", 80);
        gm.setScreenShotRect(new Rect());
        // Generating a second texture frees the first. After a frame, the old reference compares
        // equal to null, as Unity does for destroyed objects.
        gm.genScreenTex();
        gm.saveScreenTexFile(dir + "/full.png", 80);
        frames(1);
        Assert.True(tex == null);
        Assert.Equal((64, 32), pngSize(dir + "/P/shots/a.png"));
        Assert.Equal((Screen.width, Screen.height), pngSize(dir + "/full.png"));
        Texture2D full = gm.getSpecialScreenTex();
        // destoryScreenTex frees the current texture the same way.
        gm.destoryScreenTex();
        frames(1);
        Assert.True(full == null);
        stop();
    }

    static (int, int) pngSize(string file)
    {
        // Reads the PNG header. After the signature, width and height are big-endian 32-bit
        // integers at bytes 16–19 and 20–23; bytes 00 00 00 40 give 64.
        byte[] b = File.ReadAllBytes(file);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, b.Take(4));
        return ((b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19], (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23]);
    }

    [Fact]
    public void Select_server_scene_shows_and_releases_the_boot_scenes_login_object()
    {
        GameMain gm = start();
        // The login object comes from the boot scene's GameLoading, and GameMain hands out the
        // same instance.
        GameObject denglu = GameLoading.dengluAB;
        Assert.Same(denglu, gm.get_dengluAB());
        // Unloading first makes the checks start from a hidden object, whatever state the start
        // left it in.
        gm.unloadSelectServerScene();
        Assert.False(denglu.activeSelf);
        Assert.False(gm.isSelectServerSceneLoad());

        // startLoadDenglu shows it and marks it loaded. showDenglu then puts it under the UI root
        // with sorting order 0 and its first two children active, while getSelectServerSceneLoadGO
        // returns null.
        gm.startLoadDenglu();
        Assert.True(denglu.activeSelf);
        Assert.True(gm.isSelectServerSceneLoad());
        gm.loadSelectServerScene();
        gm.showDenglu();
        Assert.Same(GameObject.Find("UI Root").transform, denglu.transform.parent);
        Assert.Equal(0, denglu.GetComponent<Canvas>().sortingOrder);
        Assert.True(denglu.transform.GetChild(0).gameObject.activeSelf && denglu.transform.GetChild(1).gameObject.activeSelf);
        Assert.Null(gm.getSelectServerSceneLoadGO());

        gm.unloadSelectServerScene();
        Assert.False(denglu.activeSelf);
        Assert.False(gm.isSelectServerSceneLoad());
        stop();
    }

    [Fact]
    public void Trail_camera_draws_renders_into_its_texture_and_sends_it()
    {
        GameMain gm = start(SandyEventEnum.OnSendTrailTextureEvent);
        Camera cam = camera("trailCam", new Vector3(0, 0, -10));
        // The camera draws into a 64×64 render texture and starts inactive, like the trail object;
        // OpenTrailCamera has to turn all three on.
        cam.targetTexture = new RenderTexture(64, 64, 0);
        cam.gameObject.SetActive(false);
        GameObject trail = new GameObject("trail");
        trail.AddComponent<DrawLine>().cam = cam;
        trail.SetActive(false);
        SandyCore.trailCam = cam;
        SandyCore.trailObj = trail;

        gm.OpenTrailCamera();
        Assert.True(cam.gameObject.activeSelf && cam.enabled && trail.activeSelf);
        // Holding the button over two frames at two positions gives the line two points.
        PlayerHost.SetMouseButton(0, true);
        PlayerHost.mousePosition = new Vector3(100, 100, 0);
        frames(1);
        PlayerHost.mousePosition = new Vector3(200, 300, 0);
        frames(1);
        PlayerHost.SetMouseButton(0, false);
        LineRenderer line = trail.GetComponent<LineRenderer>();
        Assert.Equal(2, line.positionCount);

        // What Lua does with the camera's texture: read it back and send it as PNG bytes.
        Texture2D shot = new Texture2D(64, 64, TextureFormat.RGB24, false);
        shot.ReadPixels(new Rect(0, 0, 64, 64), 0, 0);
        byte[] png = shot.EncodeToPNG();
        gm.SendTrailCameraTexture(png);
        // The event data is the very array passed in. Sending also turns the camera, its enabled
        // flag and the trail off.
        Assert.Same(png, Assert.Single(events).data);
        Assert.False(cam.gameObject.activeSelf || cam.enabled || trail.activeSelf);

        gm.OpenTrailCamera();
        // Closing without sending clears the line's points and turns everything off as well.
        gm.CloseTrailCamera();
        Assert.Equal(0, line.positionCount);
        Assert.False(cam.gameObject.activeSelf || cam.enabled || trail.activeSelf);
        stop(cam.gameObject, trail);
    }

    [Fact]
    public void Icon_upload_takes_the_photo_the_SDK_picks_and_the_server_answers_raise_their_events()
    {
        GameMain gm = start(SandyEventEnum.OnUploadIconEvent, SandyEventEnum.uploadIconServerSucceedEvent,
            SandyEventEnum.uploadIconServerErrorEvent, SandyEventEnum.choiceUploadIconErrorEvent);
        string photo = dir + "/P/photo.png";
        // A three-byte file is enough because only its path is checked; the PhotoPath setting
        // makes the SDK pick this file.
        File.WriteAllBytes(photo, new byte[] { 1, 2, 3 });
        SdkPlugin.settings["PhotoPath"] = photo;
        tailor.uploadEnabled = true;
        // Clearing the queued photos starts getCount at zero, so the 1 below counts this request
        // alone.
        uploadingPhoto.clearData();

        GameLoading.sdk.ProxyTailor(true, "60", "256");
        // Waits up to ten frames, stopping as soon as the first event arrives, rather than a fixed
        // count.
        for (int i = 0; i < 10 && events.Count == 0; i++)
            frames(1);
        Assert.Equal(SandyEventEnum.OnUploadIconEvent, Assert.Single(events).name);
        Assert.Equal(photo, events[0].data);
        Assert.Equal(1, uploadingPhoto.getCount());

        gm.uploadIconServerSucceed("icon/7.png");
        gm.uploadIconServerError("413");
        gm.choiceUploadIconError();
        // Each server result raises its own event with the given text as data;
        // choiceUploadIconError carries null.
        Assert.Equal(new[] { "icon/7.png", "413", null }, events.Skip(1).Select(e => (string)e.data));
        Assert.Equal(new[] { SandyEventEnum.uploadIconServerSucceedEvent, SandyEventEnum.uploadIconServerErrorEvent, SandyEventEnum.choiceUploadIconErrorEvent },
            events.Skip(1).Select(e => e.name));
        SdkPlugin.settings["PhotoPath"] = "";
        tailor.uploadEnabled = false;
        uploadingPhoto.clearData();
        stop();
    }

    [Fact]
    public void Letterboxing_puts_bars_beside_or_above_the_design_area_and_tells_clicks_in_them_apart()
    {
        GameMain gm = start();
        // Against the 640×1136 size restored at the end, a 900-wide screen is wider than the
        // design. The scaler flag is true and the extra width splits into two side bars of (900 −
        // 640) / 2 = 130.
        Screen.SetResolution(900, 1136, false);
        frames(4);
        Assert.True(gm.getIsbCanvasScalerWidth());
        Assert.Equal(130f, gm.getLeftWidth());
        Assert.Equal(0f, gm.getTopHeight());
        SandyUIRoot root = SandyUIRoot.Instance();
        // x 60 lies inside the left bar (0–130) and 850 inside the right bar (770–900); 450 is in
        // the design area.
        Assert.True(root.checkClickInLeftOrRight(new Vector2(60, 568)));
        Assert.True(root.checkClickInLeftOrRight(new Vector2(850, 568)));
        Assert.False(root.checkClickInLeftOrRight(new Vector2(450, 568)));

        // Taller than the design: the UI matches the width and the spare height becomes bars.
        Screen.SetResolution(640, 1336, false);
        frames(4);
        Assert.False(gm.getIsbCanvasScalerWidth());
        Assert.Equal(0f, gm.getLeftWidth());
        // (1336 − 1136) / 2 = 100 at top and bottom. With no side bars, x 5 does not count as a
        // side-bar click.
        Assert.Equal(100f, gm.getTopHeight());
        Assert.False(root.checkClickInLeftOrRight(new Vector2(5, 668)));
        Screen.SetResolution(640, 1136, false);
        stop();
    }

    [Fact]
    public void Language_is_kept_in_PlayerPrefs_and_told_to_the_SDK()
    {
        start();
        // Saves the language and restores it at the end, because setLang keeps it in PlayerPrefs
        // across tests.
        string before = SandyVer.getLang();
        SdkPlugin.requests.Clear();
        // After setLang('en'), the later setLang('fr') leaves 'en' in place. The test expects
        // getSDKLanguage to give "kr" and a single setLanguage request carrying "us".
        object[] r = lua("SandyLuaIO.setLang('en'); SandyLuaIO.setLang('fr'); return SandyLuaIO.getLang(), SandyLuaIO.getSDKLanguage()");
        Assert.Equal("en", r[0]);
        Assert.Equal("en", PlayerPrefs.GetString("app_default_language_key"));
        Assert.Equal("kr", r[1]);
        string sent = Assert.Single(SdkPlugin.requests, q => q.Contains("setLanguage"));
        Assert.Contains("\"us\"", sent);
        // Setting the language from C# writes the same PlayerPrefs key as the Lua call.
        SandyVer.setLang("cn");
        Assert.Equal("cn", SandyVer.getLang());
        Assert.Equal("cn", PlayerPrefs.GetString("app_default_language_key"));
        SandyVer.setLang(before);
        stop();
    }

    [Fact]
    public void Video_touch_replay_shake_and_AR_panels_open_once_and_answer()
    {
        GameMain gm = start();
        SandyVideo video = gm.getVideo();
        // Repeated calls return the same video. It sits on a canvas with sorting order 1200 and
        // shares backBg with gameVideoObj.
        Assert.Same(video, gm.getVideo());
        Assert.Equal(1200, video.transform.parent.GetComponent<Canvas>().sortingOrder);
        Assert.Same(video.backBg, gm.gameVideoObj.backBg);

        SandyTouchUI touch = gm.getTouch();
        Assert.Same(GameObject.Find("UI Root").transform, touch.transform.parent);
        gm.setTouchUIVisible(false);
        Assert.False(touch.gameObject.activeSelf);
        gm.setTouchUIVisible(true);
        Assert.True(touch.gameObject.activeSelf);

        Replay replay = gm.getReplay();
        Assert.Same(replay, gm.getReplay());
        Assert.Same(SandyUIRoot.Instance().gameObject, replay.gameObject);

        // A shake shows the log upload window.
        gm.setShakePhoneEnabled(true, 0.5f, false);
        Assert.True(GameLoading.shake.enabled);
        PlayerHost.acceleration = new Vector3(0, 0, -1);
        frames(1);
        Assert.False(gm.gameuiPanel.transform.Find("uploadWin").gameObject.activeSelf);
        PlayerHost.acceleration = new Vector3(1, 0, -1);
        frames(1);
        Assert.True(gm.gameuiPanel.transform.Find("uploadWin").gameObject.activeSelf);
        gm.setShakePhoneEnabled(false, 0.5f, false);
        Assert.False(GameLoading.shake.enabled);
        PlayerHost.acceleration = Vector3.zero;

        // startAR returns false here and stores the key. An empty key falls back to the SDK's
        // GetArParams, and the existing ARctrl object is shown again rather than replaced.
        Assert.False(gm.startAR("marker"));
        Assert.Equal("marker", GameMain.arKey);
        ARctrl ar = UnityEngine.Object.FindObjectOfType<ARctrl>();
        ar.gameObject.SetActive(false);
        Assert.False(gm.startAR(""));
        Assert.Equal(GameLoading.sdk.GetArParams(), GameMain.arKey);
        Assert.True(ar.gameObject.activeSelf);
        gm.hideAR();
        // hideAR destroys the panel, so the held reference compares equal to null.
        Assert.True(ar == null);
        stop();
    }

    [Fact]
    public void Render_level_resets_shadows_role_shaders_and_scene_detail()
    {
        GameMain gm = start();
        // renderLevel is static, so it is saved here and restored at the end.
        int level = SandyCore.renderLevel;
        // The camera is named "lightCamera", and the asserts expect setRenderLevel to switch it
        // and read its position.
        Camera light = camera("lightCamera", new Vector3(1, 2, 3));
        GameObject root = new GameObject("root");
        GameObject shadow = new GameObject("shadow");
        MeshRenderer shadowR = shadow.AddComponent<MeshRenderer>();
        shadowR.sharedMaterial = new Material(Shader.Find("shadow"));
        shadow.AddComponent<SandyShadowComp>();
        GameObject roleShadow = new GameObject("roleShadow");
        MeshRenderer roleR = roleShadow.AddComponent<MeshRenderer>();
        roleR.sharedMaterial = new Material(Shader.Find("role"));
        roleShadow.AddComponent<SandyRoleShadow>();
        GameObject art = new GameObject("art");
        // The children g, z and q sit under SceneAssets. The low level keeps q alone active; the
        // high level keeps g and z.
        foreach (string tier in new[] { "g", "z", "q" })
            new GameObject(tier).transform.SetParent(art.transform);
        art.AddComponent<SceneAssets>();
        foreach (GameObject go in new[] { shadow, roleShadow, art })
            go.transform.SetParent(root.transform);

        // At the low level, shadows are off, the light camera and the shadow renderer are off, and
        // the role shadow renderer is on with its shader set to sandy/SandyRoleShadow.
        gm.setRenderLevel(root, SandyRoleEffectEnum.RenderLevel_L);
        Assert.False(gm.bShadow);
        Assert.False(light.gameObject.activeSelf);
        Assert.False(shadowR.enabled);
        Assert.True(roleR.enabled);
        Assert.Equal("sandy/SandyRoleShadow", roleR.sharedMaterial.shader.name);
        Assert.Equal(new[] { false, false, true }, new[] { "g", "z", "q" }.Select(t => art.transform.Find(t).gameObject.activeSelf));

        // The high level reverses these and writes the light camera position into _ShadowCamPos as
        // x, y and z, with w 5.
        gm.setRenderLevel(root, SandyRoleEffectEnum.RenderLevel_H);
        Assert.True(light.gameObject.activeSelf);
        Assert.True(shadowR.enabled);
        Assert.False(roleR.enabled);
        Assert.Equal(new Vector4(1, 2, 3, 5), shadowR.sharedMaterial.GetVector("_ShadowCamPos"));
        Assert.Equal(new[] { true, true, false }, new[] { "g", "z", "q" }.Select(t => art.transform.Find(t).gameObject.activeSelf));

        light.transform.position = new Vector3(4, 5, 6);
        // refreshShadowComp copies the moved camera's new position, (4,5,6), into the same vector.
        gm.refreshShadowComp(root.transform);
        Assert.Equal(new Vector4(4, 5, 6, 5), shadowR.sharedMaterial.GetVector("_ShadowCamPos"));
        SandyCore.renderLevel = level;
        stop(light.gameObject, root);
    }

    [Fact]
    public void Quitting_closes_the_AR_panel_sockets_workers_and_Lua_and_quits()
    {
        GameMain gm = start();
        TcpStandIn server = new TcpStandIn(0);
        server.Start();
        // The connect completes in the background. It is polled up to 300 times, 10 ms and one
        // frame each, about three seconds in all.
        SandyLuaIO.connectGameSocket("127.0.0.1", server.Port);
        for (int i = 0; i < 300 && !SandyLuaIO.isGameSocketConnect(); i++)
        {
            System.Threading.Thread.Sleep(10);
            frames(1);
        }
        Assert.True(SandyLuaIO.isGameSocketConnect());
        gm.startAR("marker");
        ARctrl ar = UnityEngine.Object.FindObjectOfType<ARctrl>();
        // Runs a chunk so that a Lua state exists, letting the test see the quit dispose it.
        lua("x = 1");
        // appQuit runs once a process; an earlier start in this process has already quit.
        SandyGame.quited = false;

        gm.quitGame();
        Assert.True(PlayerHost.quitRequested);
        // quitGame only requests the quit. The AR panel, the socket and the Lua state are gone
        // after the next frame.
        frames(1);
        Assert.True(ar == null);
        Assert.False(SandyLuaIO.isGameSocketConnect());
        Assert.Null(LuaScriptMgr.Instance.getLuaStateNew());
        PlayerHost.quitRequested = false;
        // Disposes the socket and resets the quit flag so later tests in this process start clean.
        SandyLuaIO.disposeGameSocket();
        server.Stop();
        stop();
    }

    [Fact]
    public void Lua_helpers_give_their_results()
    {
        GameMain gm = start();
        HttpStandIn server = new HttpStandIn(dir, 0);
        server.Start();
        // Saves globals the chunk changes. They are restored right after the chunk, before any
        // assert, so a failing assert cannot leave them changed for other tests.
        string logUrl = SandyVer.updatelog_url, resV = SandyVer.res_v, scene = SandyEngConfig.currentScene;
        SandyVer.updatelog_url = "http://127.0.0.1:" + server.Port + "/log/upload";
        Camera cam = camera("battleCam", Vector3.zero);
        SandyCore.battleMiddleCam = cam;
        UIAtlas atlas = new GameObject("svcAtlas").AddComponent<UIAtlas>();
        Sprite sword = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
        sword.name = "sword";
        atlas.sprites = new[] { sword };
        // Registers the atlas under "svcAtlas"; it is removed again right after the chunk.
        SandyThemeManager.putAtlas2("svcAtlas", atlas);

        object[] r = lua(@"
            SandyLuaIO.setResV('v2/')
            SandyLuaIO.reflashSharedobject('7', '3')
            SandyLuaIO.openURL('http://127.0.0.1/notice', UnityEngine.Rect.New(0, 0, 1, 1))
            SandyLuaIO.copyToClipbroad('copied')
            SandyLuaIO.registerScene('svcScene')
            SandyLuaIO.setCurrentScene('svcScene')
            SandyLuaIO.unRegsterScene('svcScene')
            SandyLuaIO.set_gc_enabled(false)
            SandyLuaIO.forceLoad_noAsync(true)
            SandyLuaIO.setSoundEnabled(false, true)
            SandyLuaIO.uploadLog()
            local sound = SandyLuaIO.addAudioSource()
            return SandyLuaIO.freeDiskSpace(), SandyLuaIO.getSharedobjectKey(), SandyLuaIO.getSpite('svcAtlas.sword').name,
                SandyLuaIO.getAtlas('svcAtlas') == SandyLuaIO.getAtlas('SVCATLAS'), SandyLuaIO.getSpite('svcAtlas'),
                SandyLuaIO.GetHierarchy(sound.gameObject), sound.audioSc.playOnAwake,
                SandyLuaIO.addMouseScale() == SandyLuaIO.addMouseScale(), SandyLuaIO.addMouseOrbit().enabled,
                SandyLuaIO.addDepthOfField() == SandyLuaIO.addDepthOfField()");
        // Reads each changed value into a local and then resets it; the asserts below check the
        // locals.
        string resVSet = SandyVer.res_v, sceneSet = SandyEngConfig.currentScene;
        SandyEngConfig.currentScene = scene;
        bool gcOn = GC.gc_enabled, noAsync = SandyLuaIO.loadNoAsync, sound = SandyLuaIO.effect_sound_enabled;
        GC.gc_enabled = true;
        SandyLuaIO.loadNoAsync = false;
        SandyLuaIO.effect_sound_enabled = true;
        SandyVer.res_v = resV;
        SandyThemeManager.removeAtlas("svcAtlas");
        // Results follow the chunk's return order: disk space, shared-object key, sprite name,
        // atlas lookup by either case, nil for an atlas name with no sprite part, hierarchy path,
        // playOnAwake, then the three add* results.
        Assert.Equal(10000.0, Convert.ToDouble(r[0]));
        Assert.False(ResManager.sceneIsShow("svcScene"));
        // The key joins PRODUCTCODE, PC, SSF and the two arguments, all separated by _, so it ends
        // in _7_3.
        Assert.Equal(SandyCore.clientVersion.PRODUCTCODE + "_" + SandyCore.clientVersion.PC + "_" + SandyCore.clientVersion.SSF + "_7_3", r[1]);
        Assert.Equal("sword", r[2]);
        Assert.Equal(true, r[3]);
        Assert.Null(r[4]);
        // The audio component's object, "New Game Object", is created under an object named sound.
        Assert.Equal("sound/New Game Object", r[5]);
        Assert.Equal(false, r[6]);
        // Repeated addMouseScale and addDepthOfField calls return the same component, and the
        // orbit component comes back disabled.
        Assert.Equal(true, r[7]);
        Assert.Equal(false, r[8]);
        Assert.Equal(true, r[9]);
        Assert.Equal("v2/", resVSet);
        Assert.Equal("copied", GUIUtility.systemCopyBuffer);
        Assert.Equal("svcScene", sceneSet);
        Assert.False(gcOn);
        Assert.True(noAsync);
        Assert.False(sound);
        // The depth-of-field component is on the battle camera set above.
        Assert.Same(cam.gameObject, SandyLuaIO.addDepthOfField().gameObject);
        // The log upload runs in the background and is polled up to 500 times at 10 ms, about five
        // seconds.
        for (int i = 0; i < 500 && server.Posts.Count == 0; i++)
            System.Threading.Thread.Sleep(10);
        Assert.Equal("/log/upload", server.Posts[0].path);

        Animator animator = new GameObject("anim").AddComponent<Animator>();
        AnimationClip clip = new AnimationClip();
        // getAnimClip returns the clips of the animator's controller.
        animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { clip } };
        Assert.Same(clip, Assert.Single(SandyLuaIO.getAnimClip(animator)));

        SandyVer.updatelog_url = logUrl;
        server.Stop();
        stop(cam.gameObject, atlas.gameObject, animator.gameObject);
    }
}

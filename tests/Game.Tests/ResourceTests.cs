/*
 * Drives the resource classes through real frames. Each test writes its inputs under a
 * per-instance temp folder and starts loads. It then pumps PlayerHost.Frame through until or
 * frames until the expected events arrive, and finally checks results and cache state. The
 * constructor points the player paths at that folder, marks SandyCore as inited, initialises
 * StringSplitter and ResManager, registers a unique scene and adds a SandyGame so managers tick;
 * Dispose undoes this in reverse. Most tests end with ResManager.removeByScene(scene) so that
 * cached loads bound to the scene do not reach other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// The resource system's jobs: SandyLoader's sources, SandyAssetLoader, the load queues, the cache by
// scene and popup, atlases and shaders, shared bundles. A SandyGame ticks the managers, as in the game;
// test data (views, bundles, zips, served files) is made in a temp folder.
public class ResourceTests : IDisposable
{
    /// <summary>
    /// Unique per test instance, so runs never share files; Dispose deletes the whole tree.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "res-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Eight hex characters of a new Guid, so cache entries keyed by scene stay apart from other
    /// tests and from the game's own scenes.
    /// </summary>
    readonly string scene = "rt-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// Saved before the constructor overwrites it, so Dispose can restore the previous value.
    /// </summary>
    readonly bool wasInited = SandyCore.inited;
    /// <summary>
    /// The three player paths as they were before SetPaths, restored in the same order in Dispose.
    /// </summary>
    readonly string[] paths = { Application.dataPath, Application.streamingAssetsPath, Application.persistentDataPath };
    readonly GameObject game;

    public ResourceTests()
    {
        // Ids such as "rt/hello" with userResourcesLoad set are found as files under
        // dir/Resources/rt.
        Directory.CreateDirectory(dir + "/Resources/rt");
        // Streaming and persistent paths also resolve inside dir, so nothing outside the temp
        // folder is read or written.
        PlayerHost.SetPaths(dir, dir + "/StreamingAssets", dir + "/Persistent");
        SandyCore.inited = true;
        StringSplitter.init();
        ResManager.init();
        ResManager.registerScene(scene);
        // Cleared before the new SandyGame is added; Dispose clears it again after that object is
        // destroyed.
        SandyCore.game = null;
        game = new GameObject("game");
        game.AddComponent<SandyGame>();
    }

    public void Dispose()
    {
        // Destroy takes effect at the end of a frame, so one frame is pumped before the shared
        // state is reset.
        UnityEngine.Object.Destroy(game);
        frames(1);
        SandyCore.game = null;
        SandyCore.inited = wasInited;
        PlayerHost.SetPaths(paths[0], paths[1], paths[2]);
        // An IOException is swallowed so a leftover or locked file cannot fail an otherwise passed
        // test.
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    /// <summary>
    /// Polls up to 1000 frames with a 5 ms sleep each, at least about five seconds, so background
    /// work such as HTTP reads can progress between frames. The final assert fails the test on
    /// timeout instead of letting it pass silently.
    /// </summary>
    static void until(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++)
        {
            PlayerHost.Frame();
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    /// <summary>
    /// Creates any missing parent folders and returns the full path, which tests then use as a
    /// local url.
    /// </summary>
    string file(string path, string text)
    {
        string p = Path.Combine(dir, path);
        Directory.CreateDirectory(Path.GetDirectoryName(p));
        File.WriteAllText(p, text);
        return p;
    }

    // A zip (a bundle in the stand-in's format, or a plain archive) of name/text pairs.
    string zip(string path, params string[] entries)
    {
        // Entries come in name, text pairs; zip("pack.zip", "inner/a.txt", "zipped") gives one
        // entry, and an odd count would index past the end at entries[i + 1].
        string p = Path.Combine(dir, path);
        Directory.CreateDirectory(Path.GetDirectoryName(p));
        using (ZipArchive z = ZipFile.Open(p, ZipArchiveMode.Create))
            for (int i = 0; i < entries.Length; i += 2)
                using (Stream s = z.CreateEntry(entries[i]).Open())
                {
                    byte[] b = Encoding.UTF8.GetBytes(entries[i + 1]);
                    s.Write(b, 0, b.Length);
                }
        return p;
    }

    /// <summary>
    /// Bound to this test's scene; with resources left false the url is treated as a path or web
    /// address.
    /// </summary>
    ResTempData data(string url, int type, bool resources = false)
    {
        return new ResTempData { url = url, type = type, scene = scene, userResourcesLoad = resources };
    }

    // Loads d with a new SandyLoader; got collects the event names and the last complete event.
    static SandyLoader load(ResTempData d, List<string> got, List<SandyEvent> done = null, SandyLoader l = null)
    {
        // Passing l lets a caller preset fields such as fromImage before the listeners are
        // attached.
        l = l ?? new SandyLoader();
        // Listeners go on before load, so events raised inside load itself (local files, cache
        // hits) are still recorded.
        l.addEventListener(SandyEventEnum.onCompleteEvent, e => { got.Add("complete"); if (done != null) done.Add(e); });
        l.addEventListener(SandyEventEnum.onErrorEvent, e => got.Add("error"));
        l.addEventListener(SandyEventEnum.onProgressEvent, e => got.Add("progress"));
        l.load(d);
        return l;
    }

    /// <summary>
    /// True once either terminal event has arrived, whichever it is.
    /// </summary>
    static bool ended(List<string> got)
    {
        return got.Contains("complete") || got.Contains("error");
    }

    [Fact]
    public void SandyLoader_loads_from_Resources_a_bundle_a_local_file_and_a_zip_and_a_missing_file_errors()
    {
        file("Resources/rt/hello.txt", "hello");
        file("Resources/rt/box.prefab.json", "{\"name\":\"box\",\"children\":[{\"name\":\"lid\"}]}");
        string bundle = zip("b/cube.assetbundle", "assets/res/cube.prefab.json", "{\"name\":\"cube\"}");
        string json = file("local/conf.json", "{\"a\":1}");
        string pack = zip("pack.zip", "inner/a.txt", "zipped");

        List<string> text = new List<string>();
        // The Resources loads, the bundle and the zip finish only over later frames, and are
        // awaited at the until below.
        SandyLoader l1 = load(data("rt/hello", U3dObjectEnum.TextAsset_t, true), text);
        List<string> view = new List<string>();
        SandyLoader l2 = load(data("rt/box", U3dObjectEnum.Gameobject_t, true), view);
        List<string> ab = new List<string>();
        List<SandyEvent> abDone = new List<SandyEvent>();
        // The bundle's only entry is a prefab asset; its completion data carries a gameObj named
        // after the prefab's name field.
        SandyLoader l3 = load(data(bundle, U3dObjectEnum.Gameobject_t), ab, abDone);
        List<string> local = new List<string>();
        SandyLoader l4 = load(data(json, U3dObjectEnum.TextAsset_t), local);
        // Checked straight after load with no frame pumped, so a local file completes within load
        // itself.
        Assert.Equal(new[] { "complete" }, local);
        Assert.Equal("{\"a\":1}", l4.getText());
        List<string> unzip = new List<string>();
        ResTempData z = data(pack, U3dObjectEnum.Object_t);
        // clientURL is the folder the zip is extracted into; entry inner/a.txt lands at
        // out/inner/a.txt.
        z.clientURL = Path.Combine(dir, "out");
        load(z, unzip);
        List<string> missing = new List<string>();
        load(data(Path.Combine(dir, "local/none.json"), U3dObjectEnum.TextAsset_t), missing);
        // A missing local file also ends within load, with a single error event and no progress.
        Assert.Equal(new[] { "error" }, missing);

        until(() => ended(text) && ended(view) && ended(ab) && ended(unzip));
        Assert.Equal("hello", l1.getText());
        Assert.NotNull((l2.getData() as GameObject).transform.Find("lid"));
        Assert.Contains("complete", ab);
        Assert.Equal("cube", ((ResTempData)abDone[0].data).gameObj.name);
        Assert.NotNull(l3.getAssetbundle());
        Assert.Contains("complete", unzip);
        Assert.Equal("zipped", File.ReadAllText(Path.Combine(dir, "out/inner/a.txt")));
        ResManager.removeByScene(scene);
    }

    [Fact]
    public void SandyLoader_loads_over_HTTP_to_memory_and_through_the_download_workers_to_a_file()
    {
        // Serves files from dir/www; port 0 asks the system for a free port, which is read back
        // through Port.
        HttpStandIn http = new HttpStandIn(Path.Combine(dir, "www"), 0);
        // 300000 characters are enough for progress events to be raised before completion.
        file("www/a.txt", new string('x', 300000));
        file("www/c.json", "{\"c\":2}");
        http.Start();
        string root = "http://127.0.0.1:" + http.Port;
        try
        {
            List<string> mem = new List<string>();
            SandyLoader l1 = load(data(root + "/a.txt", U3dObjectEnum.TextAsset_t), mem);
            List<string> gone = new List<string>();
            load(data(root + "/none.txt", U3dObjectEnum.TextAsset_t), gone);
            until(() => ended(mem) && ended(gone));
            Assert.Contains("progress", mem);
            Assert.Equal("complete", mem[mem.Count - 1]);
            Assert.Equal(300000, l1.getText().Length);
            // A missing url may still report progress, so only the terminal events are compared.
            Assert.Equal(new[] { "error" }, gone.FindAll(s => s != "progress"));

            // Static, so the finally block resets it; while set, loads with a clientURL are
            // written to that file, as the test name describes.
            SandyLoader.load_flag2 = true;
            ResTempData d = data(root + "/c.json", U3dObjectEnum.TextAsset_t);
            d.clientURL = Path.Combine(dir, "dl/c.json");
            List<string> toFile = new List<string>();
            SandyLoader l2 = load(d, toFile);
            ResTempData d2 = data(root + "/none.json", U3dObjectEnum.TextAsset_t);
            d2.clientURL = Path.Combine(dir, "dl/none.json");
            List<string> toFileGone = new List<string>();
            load(d2, toFileGone);
            until(() => ended(toFile) && ended(toFileGone));
            Assert.Contains("complete", toFile);
            Assert.Equal("{\"c\":2}", l2.getText());
            Assert.Equal("{\"c\":2}", File.ReadAllText(d.clientURL));
            // The download goes through a .tmp file that must be gone once the target file is in
            // place.
            Assert.False(File.Exists(d.clientURL + ".tmp"));
            Assert.Contains("error", toFileGone);
            // A failed download leaves no file at the target path.
            Assert.False(File.Exists(d2.clientURL));
        }
        finally
        {
            SandyLoader.load_flag2 = false;
            http.Stop();
            ResManager.removeByScene(scene);
        }
    }

    [Fact]
    public void Loaders_of_one_resource_share_one_load_and_hand_it_on_when_the_first_lets_go()
    {
        file("Resources/rt/shared.txt", "s");
        List<string> g1 = new List<string>(), g2 = new List<string>(), g3 = new List<string>();
        SandyLoader l1 = load(data("rt/shared", U3dObjectEnum.TextAsset_t, true), g1);
        SandyLoader l2 = load(data("rt/shared", U3dObjectEnum.TextAsset_t, true), g2);
        SandyLoader l3 = load(data("rt/shared", U3dObjectEnum.TextAsset_t, true), g3);
        // Looked up with type 0, yet it finds the single entry that all three loaders bind to.
        ResLoadAssetBundle res = ResManager.getResLoad(data("rt/shared", 0));
        // The first loader to ask becomes masterLoad; the later two only bind to it.
        Assert.Same(l1, res.masterLoad);
        Assert.Equal(3, res.getBindTargetTotal());

        // Disposing the master hands the load on to the next bound loader, and the disposed one
        // receives no events.
        l1.Dispose();
        Assert.Same(l2, res.masterLoad);
        until(() => ended(g2) && ended(g3));
        Assert.Empty(g1);
        Assert.Equal("s", l2.getText());
        Assert.Equal("s", l3.getText());

        List<string> g4 = new List<string>();
        SandyLoader l4 = load(data("rt/shared", U3dObjectEnum.TextAsset_t, true), g4);
        // Once the load has finished, a new loader of the same id completes within load from the
        // cache.
        Assert.Equal(new[] { "complete" }, g4);
        Assert.Equal("s", l4.getText());
        ResManager.removeByScene(scene);
    }

    [Fact]
    public void SandyAssetLoader_instantiates_from_a_bundle_and_Resources_and_removeByScene_releases_them_later()
    {
        string bundle = zip("b/hero.assetbundle", "assets/res/hero.prefab.json", "{\"name\":\"hero\"}");
        file("Resources/rt/tree.prefab.json", "{\"name\":\"tree\"}");
        GameObject parent = new GameObject("parent");
        ResTempData d1 = data(bundle, U3dObjectEnum.Gameobject_t);
        // The assetId names the prefab inside the bundle to instantiate; parent is set on the new
        // instance.
        d1.assetId = "hero";
        d1.parent = parent.transform;
        List<object> got = new List<object>();
        SandyAssetLoader a1 = new SandyAssetLoader();
        a1.addEventListener(SandyEventEnum.onCompleteEvent, e => got.Add(e.data));
        a1.load(d1);
        // async false here; the listener is still attached after createFromRes and the result is
        // awaited over frames.
        ResTempData d2 = new ResTempData { assetId = "rt/tree", scene = scene, async = false };
        SandyAssetLoader a2 = SandyGameCache.createFromRes(d2);
        a2.addEventListener(SandyEventEnum.onCompleteEvent, e => got.Add(e.data));
        until(() => got.Count == 2);

        GameObject hero = got.Find(o => ((GameObject)o).name == "hero(Clone)") as GameObject;
        Assert.Same(parent.transform, hero.transform.parent);
        Assert.NotNull(got.Find(o => ((GameObject)o).name == "tree(Clone)"));
        // Both instances are counted by the cache under this test's scene.
        Assert.Equal(2, SandyGameCache.getTotalInScene(scene));

        // With delayed disposal, removeByScene empties the scene count at once but keeps the load
        // and its bundle for a few frames.
        ResManager.laterDisposeResBool = true;
        try
        {
            ResManager.removeByScene(scene);
            Assert.Equal(0, SandyGameCache.getTotalInScene(scene));
            Assert.NotNull(ResManager.getResLoad(d1));
            // Unity returns null when a bundle from the same file is still loaded, which shows the
            // bundle was not yet unloaded.
            Assert.Null(AssetBundle.LoadFromFile(bundle));
            frames(3);
            Assert.Null(ResManager.getResLoad(d1));
            Assert.Null(ResManager.getResLoad(d2));
            // After the delay the file can be loaded again, so the earlier bundle was unloaded; it
            // is unloaded here so it does not stay loaded.
            AssetBundle again = AssetBundle.LoadFromFile(bundle);
            Assert.NotNull(again);
            again.Unload(true);
        }
        finally
        {
            ResManager.laterDisposeResBool = false;
        }
        // Destroying parent also takes hero with it; tree has no parent, so it is destroyed on its
        // own.
        UnityEngine.Object.Destroy(parent);
        UnityEngine.Object.Destroy(got.Find(o => ((GameObject)o).name == "tree(Clone)") as GameObject);
        frames(1);
    }

    [Fact]
    public void Load_queues_go_one_item_after_another_with_timeout_and_step_delay()
    {
        file("Resources/rt/q1.txt", "one");
        file("Resources/rt/q2.txt", "two");
        string never = zip("q/never.zip", "a.txt", "x");
        List<KeyValuePair<float, object>> got = new List<KeyValuePair<float, object>>();
        bool all = false;
        // Worked timing: q1 completes at t0; after the 0.2 step the zip starts, never completes
        // and times out after 0.5, so it reports near t0 + 0.7; q2 follows at least 0.2 later. The
        // 0.05 tolerance allows for frame granularity.
        SandyLoadQueue q = new SandyLoadQueue { overtime = 0.5f, loadStep = 0.2f };
        // The timed-out item reports null data, which is recorded as a null text.
        q.addEventListener(SandyEventEnum.onCompleteEvent, e => got.Add(new KeyValuePair<float, object>(Time.time, e.data == null ? null : ((ResTempData)e.data).assetText)));
        q.addEventListener(SandyEventEnum.onAllCompleteEvent, e => all = true);
        List<SandyLoadQueueData> list = new List<SandyLoadQueueData>();
        foreach (string url in new[] { "rt/q1", never, "rt/q2" })
            list.Add(new SandyLoadQueueData { url = url, scene = scene, type = U3dObjectEnum.TextAsset_t, userResourcesLoad = url.StartsWith("rt/"), unziptoCache = !url.StartsWith("rt/") });
        q.load(list);
        until(() => all);
        Assert.Equal(new object[] { "one", null, "two" }, got.ConvertAll(p => p.Value));
        Assert.True(got[1].Key - got[0].Key >= 0.2f + 0.5f - 0.05f);
        Assert.True(got[2].Key - got[1].Key >= 0.2f - 0.05f);
        // A url that repeats the item before it still completes, and the queue still ends.
        got.Clear();
        all = false;
        q.load(new List<SandyLoadQueueData> {
            new SandyLoadQueueData { url = "rt/q1", scene = scene, type = U3dObjectEnum.TextAsset_t, userResourcesLoad = true },
            new SandyLoadQueueData { url = "rt/q1", scene = scene, type = U3dObjectEnum.TextAsset_t, userResourcesLoad = true } });
        until(() => all);
        Assert.Equal(new object[] { "one", "one" }, got.ConvertAll(p => p.Value));

        file("Resources/rt/p1.prefab.json", "{\"name\":\"p1\"}");
        file("Resources/rt/p2.prefab.json", "{\"name\":\"p2\"}");
        List<string> made = new List<string>();
        all = false;
        // Only a step delay is set here; each item is instantiated from Resources in order.
        SandyAssetLoadQueue aq = new SandyAssetLoadQueue { loadStep = 0.2f };
        // The instance is read from the loader that raised the event, not from the event data.
        aq.addEventListener(SandyEventEnum.onCompleteEvent, e => made.Add(((GameObject)((SandyAssetLoader)e.target).data).name));
        aq.addEventListener(SandyEventEnum.onAllCompleteEvent, e => all = true);
        aq.load(new List<SandyLoadQueueData> {
            new SandyLoadQueueData { url = "rt/p1", scene = scene, userResourcesLoad = true },
            new SandyLoadQueueData { url = "rt/p2", scene = scene, userResourcesLoad = true } });
        until(() => all);
        Assert.Equal(new[] { "p1(Clone)", "p2(Clone)" }, made);
        // Clones are found by name, so they must be destroyed before the next round finds objects
        // with the same names.
        foreach (string n in made)
            UnityEngine.Object.Destroy(GameObject.Find(n));
        frames(1);
        made.Clear();
        all = false;
        aq.load(new List<SandyLoadQueueData> {
            new SandyLoadQueueData { url = "rt/p1", scene = scene, userResourcesLoad = true },
            new SandyLoadQueueData { url = "rt/p1", scene = scene, userResourcesLoad = true } });
        until(() => all);
        Assert.Equal(new[] { "p1(Clone)", "p1(Clone)" }, made);
        // Both clones share a name, and Find still returns a destroyed object until the frame
        // ends, so one is destroyed per frame.
        for (int i = 0; i < 2; i++)
        {
            UnityEngine.Object.Destroy(GameObject.Find("p1(Clone)"));
            frames(1);
        }
        ResManager.removeByScene(scene);
        frames(1);
    }

    [Fact]
    public void SandyGameCache_clears_a_popup_and_a_scene_change()
    {
        // Created and initialised before the popup item is built; destroyed at the end of the
        // test.
        LuaScriptMgr lua = new GameObject("lua").AddComponent<LuaScriptMgr>();
        lua.Init();
        string pop = scene + "-pop";
        ResManager.registerScene(pop);
        // The item carries SandyContainerCompItem with its scene field set to the popup, tying the
        // instance to that popup.
        file("Resources/rt/item.prefab.json", "{\"name\":\"item\",\"components\":[\"SandyContainerCompItem\"],\"fields\":{\"SandyContainerCompItem.scene\":\"" + pop + "\"}}");
        file("Resources/rt/keep.txt", "k");
        file("Resources/rt/del.txt", "d");
        GameObject item = null;
        ResTempData d = new ResTempData { assetId = "rt/item", scene = pop };
        SandyGameCache.createFromRes(d).addEventListener(SandyEventEnum.onCompleteEvent, e => item = (GameObject)e.data);
        until(() => item != null);
        bool fired = false;
        // A timer registered under the popup; clearing the popup is expected to cancel it before
        // its 0.1 s are up.
        TimeManager.Instance().setTimeout(a => fired = true, 0.1f, pop);

        SandyGameCache.removeByPopup(pop, true);
        // The static flag is set back to false right after the call, so no delayed disposal
        // carries into later steps.
        ResManager.laterDisposeResBool = false;
        Assert.Null(ResManager.getResLoad(d));
        frames(6);
        Assert.False(fired);
        // Unity's overloaded equality makes a destroyed object compare equal to null even though
        // the reference is kept.
        Assert.True(item == null);

        ResTempData keep = data("rt/keep", U3dObjectEnum.TextAsset_t, true);
        // Data from createDeleteData is removed with its scene; keep is ordinary data for
        // comparison.
        ResTempData del = SandyUITools.createDeleteData();
        del.url = "rt/del";
        del.type = U3dObjectEnum.TextAsset_t;
        del.userResourcesLoad = true;
        List<string> g1 = new List<string>(), g2 = new List<string>();
        load(keep, g1);
        load(del, g2);
        until(() => ended(g1) && ended(g2));
        // Loading keep again under scene60 binds the same resource to a second scene as well.
        keep.scene = SandySceneEnum.scene60;
        new SandyLoader().load(keep);
        // After the change, del's load is gone, while keep loses this scene but stays bound to
        // scene60.
        SandyGameCache.removeByScene(scene, "next", true);
        ResManager.laterDisposeResBool = false;
        Assert.Null(ResManager.getResLoad(del));
        Assert.False(ResManager.getResLoad(keep).isInScene(scene));
        Assert.True(ResManager.getResLoad(keep).isInScene(SandySceneEnum.scene60));
        // Removed by hand, because scene60 is not cleaned up by this test.
        ResManager.removeFromCache(keep, true);
        UnityEngine.Object.Destroy(lua.gameObject);
        frames(1);
    }

    [Fact]
    public void Atlases_are_kept_handed_out_and_dropped_with_their_scene_and_ShaderManager_hands_out_shaders()
    {
        file("Resources/rt/ui/icons.prefab.json", "{\"name\":\"icons\",\"components\":[\"UIAtlas\"]}");
        ResTempData d = data("rt/ui/icons", U3dObjectEnum.Gameobject_t, true);
        // The atlas is cached under a key that getAtlas reaches as "ui/Icons" and that removal
        // follows with atlasBindCacheScene.
        d.atlas = "Icons";
        d.atlasBindCacheScene = scene;
        List<string> got = new List<string>();
        load(d, got, null, new SandyLoader { fromImage = true });
        until(() => ended(got));
        UIAtlas atlas = SandyThemeManager.getAtlas("ui/Icons");
        Assert.NotNull(atlas);
        Texture2D tex = new Texture2D(4, 4);
        tex.name = "ok";
        atlas.sprites = new[] { Sprite.Create(tex, new Rect(0, 0, 4, 4), Vector2.zero) };
        // Sprites are looked up as atlas name, a dot, then sprite name, here with the lowercase
        // name.
        Assert.Same(atlas.sprites[0], SandyLuaIO.getSpite("icons.ok"));

        ResTempData d2 = data("rt/ui/icons", U3dObjectEnum.Gameobject_t, true);
        d2.atlas = "icons";
        List<string> kept = new List<string>();
        load(d2, kept, null, new SandyLoader { fromImage = true });
        // The atlas is already kept, so a second load completes within load itself.
        Assert.Equal(new[] { "complete" }, kept);

        GameObject common = new GameObject("common");
        common.AddComponent<UIAtlas>();
        // Registered as a common atlas and also bound to the scene, so disposing the scene drops
        // icons but keeps shared.
        SandyThemeManager.putAtlas2("shared", common);
        UGUIstatistics.addCommonAtlas("shared");
        UGUIstatistics.addAtlasByScene("shared", scene);
        UGUIstatistics.disposeAtlasByScene(scene);
        frames(1);
        Assert.Null(SandyThemeManager.getAtlas("icons"));
        Assert.NotNull(SandyThemeManager.getAtlas("shared"));

        Shader own = Shader.Find("test/own-gray");
        Material gray = UIMaterialManager.instance.getMaterialUIGray();
        // An override replaces the gray shader by name; update applies it to a material that
        // already exists.
        ShaderManager.setShader(UIMaterialManager.grayShader, own);
        Assert.Same(own, ShaderManager.Find(UIMaterialManager.grayShader));
        UIMaterialManager.instance.update();
        Assert.Same(own, gray.shader);
        // Clearing the override with null makes Find return the shader whose own name is
        // grayShader again.
        ShaderManager.setShader(UIMaterialManager.grayShader, null);
        Assert.Equal(UIMaterialManager.grayShader, ShaderManager.Find(UIMaterialManager.grayShader).name);
        UIMaterialManager.instance.update();
        Assert.NotSame(own, gray.shader);
        SandyThemeManager.removeAtlas("shared");
        UnityEngine.Object.Destroy(common);
        ResManager.removeByScene(scene);
        frames(1);
    }

    [Fact]
    public void BundleGroupLoader_shares_one_bundle_and_unloads_it_when_the_last_lets_go()
    {
        string path = zip("g/shared.assetbundle", "assets/g/a.txt", "A");
        // Both datas point at one file and differ only in resAdds.
        ResTempData d1 = data(path, 0);
        d1.resAdds = "1";
        ResTempData d2 = data(path, 0);
        d2.resAdds = "2";
        BundleGroupLoader g = BundleGroupLoaderTask.newLoader(d1);
        // Both datas get the same group loader, so the bundle is shared.
        Assert.Same(g, BundleGroupLoaderTask.newLoader(d2));
        int completes = 0;
        g.addEventListener(SandyEventEnum.onCompleteEvent, e => completes++);
        g.LoadFromFileAsync(path);
        // A second request for the same file does not start a second load; exactly one complete is
        // counted.
        g.LoadFromFileAsync(path);
        until(() => g.assetBundle != null);
        frames(1);
        Assert.Equal(1, completes);
        Assert.Equal("A", ((TextAsset)g.assetBundle.LoadAsset("a")).text);
        AssetBundle bundle = g.assetBundle;

        // Releasing one of two holders keeps the bundle loaded, even after frames pass.
        BundleGroupLoaderTask.removeLoader(d1.resIdNoScene2, false);
        frames(3);
        Assert.Same(bundle, g.assetBundle);
        BundleGroupLoaderTask.removeLoader(d2.resIdNoScene2, false);
        Assert.Same(bundle, g.assetBundle);
        // After the last holder lets go, the bundle is unloaded a few frames later, not at once.
        frames(3);
        Assert.Null(g.assetBundle);
        // Unity's overloaded equality reports the unloaded bundle as null.
        Assert.True(bundle == null);
        // With no holders left, the group is gone and a new request makes a new loader, released
        // here with true.
        Assert.NotSame(g, BundleGroupLoaderTask.newLoader(d1));
        BundleGroupLoaderTask.removeLoader(d1.resIdNoScene2, true);
    }
}

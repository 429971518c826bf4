/*
 * Drives effect, rendering, camera and input components only through PlayerHost frames and
 * inspects materials, transforms, particle systems and recorded blits to check their timing and
 * values. Each frame advances time by 1/30 s, so n frames are n/30 s in the worked numbers below.
 * Helpers create renderers with a shared material, start and stop a SandyGame for components that
 * raise game events, and destroy objects followed by one frame so Unity's deferred destruction
 * completes. Tests that change SandyCore globals such as renderLevel, light or battleMiddleCam put
 * them back before finishing.
 */
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

// Effect, render and camera components, run through the stand-in's frame loop (30 frames a second).
public class EffectTests
{
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    /// <summary>
    /// Skips null entries, so objects an effect may already have destroyed can be passed; the
    /// trailing frame lets Unity finish the deferred destroys.
    /// </summary>
    static void destroy(params GameObject[] gos)
    {
        foreach (GameObject go in gos)
            if (go != null) Object.Destroy(go);
        frames(1);
    }

    static GameObject withRenderer(string name, Material shared)
    {
        GameObject go = new GameObject(name);
        // Set as sharedMaterial so tests can check whether a component copies it before changing
        // values.
        go.AddComponent<MeshRenderer>().sharedMaterial = shared;
        return go;
    }

    static SandyGame startGame()
    {
        // Clears SandyCore.game before creating the SandyGame whose events the sound test listens
        // to; stopGame clears it again after destroying it.
        SandyCore.game = null;
        return new GameObject("game").AddComponent<SandyGame>();
    }

    static void stopGame(SandyGame game)
    {
        destroy(game.gameObject);
        SandyCore.game = null;
    }

    [Fact]
    public void HEffectMaterialColor_moves_enabled_channels_toward_toColor_and_Restore_puts_them_back()
    {
        Material shared = new Material(Shader.Find("fx"));
        shared.SetColor("_TintColor", new Color(0.2f, 0.2f, 0.2f, 1f));
        GameObject go = withRenderer("glow", shared);
        HEffectMaterialColor fx = go.AddComponent<HEffectMaterialColor>();
        fx.enableWhich = new bool[] { true, false, false, false };
        fx.toColor = Color.white;
        fx.period = 1f;
        // 15 frames are 0.5 s of a 1 s period, so red moves halfway from 0.2 to white's 1.0,
        // giving 0.6; green is off in enableWhich and stays 0.2.
        frames(15);
        Material m = go.GetComponent<Renderer>().sharedMaterial;
        // The component works on its own copy, leaving the shared material untouched.
        Assert.NotSame(shared, m);
        Assert.Equal(0.6f, m.GetColor("_TintColor").r, 3);
        Assert.Equal(0.2f, m.GetColor("_TintColor").g, 3);
        fx.Restore();
        // Restore writes the starting color back at once.
        Assert.Equal(0.2f, m.GetColor("_TintColor").r, 3);
        frames(3);
        // Three frames after Restore are 0.1 s, so red is 0.2 + 0.8 × 0.1 = 0.28: timing restarts
        // from zero.
        Assert.Equal(0.28f, m.GetColor("_TintColor").r, 3);
        destroy(go);
    }

    [Fact]
    public void HEffectRotation_turns_by_valueScale_per_second_and_Restore_turns_it_back()
    {
        GameObject go = new GameObject("spin");
        go.transform.localRotation = Quaternion.Euler(0, 10, 0);
        HEffectRotation fx = go.AddComponent<HEffectRotation>();
        fx.valueScale = new Vector3(0, 90, 0);
        fx.curve = AnimationCurve.Linear(0, 1, 1, 1);
        // The flat curve keeps the factor at 1, so 90 degrees a second for 30 frames (1 s) turns
        // yaw from 10 to 100.
        frames(30);
        Assert.Equal(100f, go.transform.localEulerAngles.y, 2);
        fx.Restore();
        Assert.Equal(10f, go.transform.localEulerAngles.y, 2);
        destroy(go);
    }

    [Fact]
    public void HEffectSpriteAnim_shows_sheet_frames_in_order_or_inverse_and_Restore_shows_frame_0()
    {
        GameObject go = withRenderer("sheet", new Material(Shader.Find("fx")));
        go.AddComponent<MeshFilter>();
        HEffectSpriteAnim fx = go.AddComponent<HEffectSpriteAnim>();
        fx.fps = 1f;
        Renderer r = go.GetComponent<Renderer>();
        frames(1);
        // The default sheet is 2 by 2 (scale 0.5 each way); frame 0 is top-left at (0, 0.5) and
        // frames run left to right then down, so frame 2 is (0, 0) and frame 3 is (0.5, 0).
        Assert.Equal(new Vector2(0f, 0.5f), r.sharedMaterial.mainTextureOffset);
        Assert.Equal(new Vector2(0.5f, 0.5f), r.sharedMaterial.mainTextureScale);
        // At 1 fps, 76 frames are about 2.53 s, so sheet frame 2 shows.
        frames(75);
        Assert.Equal(new Vector2(0f, 0f), r.sharedMaterial.mainTextureOffset);
        fx.Restore();
        frames(1);
        Assert.Equal(new Vector2(0f, 0.5f), r.sharedMaterial.mainTextureOffset);

        // Inverse at 35 fps: sheet frames 2, 1, 0, 3, all on the sheet.
        fx.playMode = HEffectSpriteAnim.PLAYMODE.INVERSE;
        fx.fps = 35f;
        fx.Restore();
        List<Vector2> seen = new List<Vector2>();
        // After Restore, elapsed time times 35 floors to 1, 2, 3 and 4 over the next four frames;
        // counting down from 3 with wraparound gives 2, 1, 0 and then 3.
        for (int i = 0; i < 4; i++)
        {
            frames(1);
            seen.Add(r.sharedMaterial.mainTextureOffset);
        }
        Assert.Equal(new[] { new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), new Vector2(0f, 0.5f), new Vector2(0.5f, 0f) }, seen);
        destroy(go);
    }

    [Fact]
    public void HEffectUVAnim_offsets_by_the_fraction_of_runTime_times_speed_and_Restore_resets_it()
    {
        Material shared = new Material(Shader.Find("fx"));
        shared.mainTextureOffset = new Vector2(0.1f, 0.1f);
        GameObject go = withRenderer("uv", shared);
        HEffectUVAnim fx = go.AddComponent<HEffectUVAnim>();
        fx.speed = new Vector2(0.5f, -0.7f);
        // 90 frames are 3 s: x is the fraction of 1.5, so 0.5, and y the signed fraction of -2.1,
        // so -0.1; the starting 0.1 is not added to either.
        frames(90);
        Material m = go.GetComponent<Renderer>().sharedMaterial;
        Assert.Equal(0.5f, m.mainTextureOffset.x, 3);
        Assert.Equal(-0.1f, m.mainTextureOffset.y, 3);
        fx.Restore();
        // Restore puts the starting offset back exactly.
        Assert.Equal(new Vector2(0.1f, 0.1f), m.mainTextureOffset);
        destroy(go);
    }

    [Fact]
    public void HEffectReseter_pauses_and_resumes_its_effects_hides_after_duration_and_restores_them_when_shown()
    {
        GameObject root = new GameObject("fx");
        root.AddComponent<Animator>();
        HEffectReseter reseter = root.AddComponent<HEffectReseter>();
        reseter.duration = 0.5f;
        GameObject uv = withRenderer("uv", new Material(Shader.Find("fx")));
        uv.transform.SetParent(root.transform);
        uv.AddComponent<HEffectUVAnim>().speed = new Vector2(0.1f, 0f);
        GameObject trail = new GameObject("trail");
        trail.transform.SetParent(root.transform);
        TrailRenderer tr = trail.AddComponent<TrailRenderer>();
        ParticleSystem ps = trail.AddComponent<ParticleSystem>();
        ps.Play();
        frames(6);
        Material m = uv.GetComponent<Renderer>().sharedMaterial;
        float x = m.mainTextureOffset.x;
        // 6 frames are 0.2 s at speed 0.1, so the child's offset is 0.02, still inside the
        // reseter's 0.5 s duration.
        Assert.Equal(0.02f, x, 3);

        // Pasue freezes each effect here: UV offset, particles, the Animator's speed and the
        // trail, whose time becomes float.MaxValue so its points do not fade.
        reseter.Pasue();
        frames(30);
        Assert.Equal(x, m.mainTextureOffset.x);
        Assert.True(ps.isPaused);
        Assert.Equal(0f, root.GetComponent<Animator>().speed);
        Assert.Equal(float.MaxValue, tr.time);
        // 30 paused frames (1 s) exceed the 0.5 s duration yet the root stays shown, so paused
        // time does not count toward it.
        Assert.True(root.activeSelf);
        reseter.Resume();
        Assert.True(ps.isPlaying);
        Assert.Equal(1f, root.GetComponent<Animator>().speed);
        // Resume brings back Animator speed 1 and a trail time of 5.
        Assert.Equal(5f, tr.time);

        frames(10);
        // 6 frames before the pause and 10 after make 16 unpaused frames, about 0.53 s, past the
        // duration, so the root hides itself.
        Assert.False(root.activeSelf);
        root.SetActive(true);
        // Showing the root again restores its effects, so the UV offset is back at 0.
        Assert.Equal(0f, m.mainTextureOffset.x);

        // With this end action the next 16 frames destroy the root instead of hiding it; the ==
        // null check uses Unity's destroyed-object equality.
        reseter.endAction = HEffectReseter.ENDACTION.DESTORY;
        frames(16);
        Assert.True(root == null);
    }

    [Fact]
    public void HEffectUVAnimWithShader_sets_function_id_and_scroll_speeds_in_Start()
    {
        Material shared = new Material(Shader.Find("fx"));
        shared.SetVector("_Scroll_XY", new Vector4(0, 0, 3, 4));
        GameObject go = withRenderer("scroll", shared);
        HEffectUVAnimWithShader fx = go.AddComponent<HEffectUVAnimWithShader>();
        fx.FunctionID = 5;
        fx.mainTexScroll = new Vector2(1, 2);
        // Start copies the material, sets _FunctionID and writes mainTexScroll into the first two
        // components of _Scroll_XY, keeping 3 and 4 in the last two; _Scroll_XY_2 is not added.
        frames(1);
        Material m = go.GetComponent<Renderer>().sharedMaterial;
        Assert.NotSame(shared, m);
        Assert.Equal(5f, m.GetFloat("_FunctionID"));
        Assert.Equal(new Vector4(1, 2, 3, 4), m.GetVector("_Scroll_XY"));
        Assert.False(m.HasProperty("_Scroll_XY_2"));
        destroy(go);
    }

    [Fact]
    public void EffectInfoEditor_plays_sounds_after_their_delay_fades_them_and_stops_them_when_hidden()
    {
        SandyGame game = startGame();
        List<EffectSound> started = new List<EffectSound>();
        List<object> stopped = new List<object>();
        // startPlayEvent carries the EffectSound in data4; stopPlayEvent's data2 is only counted.
        game.addEventListener(SandyEventEnum.startPlayEvent, e => started.Add((EffectSound)e.data4));
        game.addEventListener(SandyEventEnum.stopPlayEvent, e => stopped.Add(e.data2));
        GameObject holder = new GameObject("holder");
        GameObject eff = new GameObject("eff");
        eff.transform.SetParent(holder.transform);
        AudioSource audio = eff.AddComponent<AudioSource>();
        audio.clip = new AudioClip();
        audio.clip.name = "hit";
        audio.volume = 0.8f;
        // Each entry is a clip name and a delay in seconds; the empty middle entry is accepted.
        eff.AddComponent<EffectInfoEditor>().sounds = new[] { "hit,0.5", "", "miss,1" };
        frames(10);
        // 10 frames are about 0.33 s, short of the 0.5 s delay; by 20 frames (0.67 s) the hit clip
        // plays and one sound has started.
        Assert.False(audio.isPlaying);
        frames(10);
        Assert.True(audio.isPlaying);
        Assert.Single(started);

        // 10 frames are a third of the 1 s fade, so volume moves a third of the way from 0.8
        // toward 0.5, to 0.7.
        started[0].fadeInOut(0.5f, 1f);
        frames(10);
        Assert.Equal(0.7f, audio.volume, 3);
        // Hiding the effect stops the sound at once, puts the volume back to 0.8 and raises one
        // stopPlayEvent.
        eff.SetActive(false);
        Assert.False(audio.isPlaying);
        Assert.Equal(0.8f, audio.volume, 3);
        Assert.Single(stopped);
        destroy(holder);
        stopGame(game);
    }

    [Fact]
    public void EffectInfoEditor_caps_particles_and_bursts_and_hides_detail_tiers_by_render_level()
    {
        int level = SandyCore.renderLevel;
        GameObject holder = new GameObject("holder");
        List<ParticleSystem> systems = new List<ParticleSystem>();
        foreach (int renderLevel in new[] { 2, 1 })
        {
            SandyCore.renderLevel = renderLevel;
            GameObject eff = new GameObject("eff" + renderLevel);
            eff.transform.SetParent(holder.transform);
            foreach (string part in new[] { "a", "b", "g", "z", "q" })
                new GameObject(part).transform.SetParent(eff.transform);
            ParticleSystem a = eff.transform.Find("a").gameObject.AddComponent<ParticleSystem>();
            ParticleSystem b = eff.transform.Find("b").gameObject.AddComponent<ParticleSystem>();
            ParticleSystem.MainModule main = a.main;
            main.maxParticles = 40;
            ParticleSystem.EmissionModule emission = a.emission;
            emission.rateOverTime = 25f;
            emission.SetBursts(new[] { new ParticleSystem.Burst(0, 20), new ParticleSystem.Burst(1, 40) });
            b.emission.SetBursts(new[] { new ParticleSystem.Burst(0, 100), new ParticleSystem.Burst(1, 5) });
            eff.AddComponent<EffectInfoEditor>();
            // The frame runs the new EffectInfoEditor's start-up at the render level set for this
            // pass, which is why each effect is built inside the loop.
            frames(1);
            systems.Add(a);
            systems.Add(b);
        }
        ParticleSystem.Burst[] bursts = new ParticleSystem.Burst[2];
        // Per level: a's max particles, a's rate, a's two bursts, then b's two bursts. At level 2,
        // max 40 becomes 15, rate 25 becomes 15 and bursts 20, 40 halve to 10, 20; at level 1 they
        // are 3, 2, 2 and 4. b's 100 becomes 50 or 10 while its 5 stays 5.
        int[][] expected = { new[] { 15, 15, 10, 20, 50, 5 }, new[] { 3, 2, 2, 4, 10, 5 } };
        for (int i = 0; i < 2; i++)
        {
            ParticleSystem a = systems[i * 2], b = systems[i * 2 + 1];
            a.emission.GetBursts(bursts);
            List<int> got = new List<int> { a.main.maxParticles, (int)a.emission.rateOverTime.constant, bursts[0].maxCount, bursts[1].maxCount };
            b.emission.GetBursts(bursts);
            got.Add(bursts[0].maxCount);
            got.Add(bursts[1].maxCount);
            Assert.Equal(expected[i], got.ToArray());
        }
        Transform m = holder.transform.Find("eff2"), l = holder.transform.Find("eff1");
        // Level 2 hides only the g child, level 1 hides g and z, and q stays shown at both.
        Assert.Equal(new[] { false, true, true }, new[] { m.Find("g").gameObject.activeSelf, m.Find("z").gameObject.activeSelf, m.Find("q").gameObject.activeSelf });
        Assert.Equal(new[] { false, false, true }, new[] { l.Find("g").gameObject.activeSelf, l.Find("z").gameObject.activeSelf, l.Find("q").gameObject.activeSelf });
        SandyCore.renderLevel = level;
        destroy(holder);
    }

    [Fact]
    public void EffectInfoEditor_hides_a_UI_effect_after_its_time_and_a_root_effect_dies_after_60_unpaused_updates()
    {
        frames(1);
        GameObject holder = new GameObject("holder");
        GameObject ui = new GameObject("ui");
        ui.transform.SetParent(holder.transform);
        EffectInfoEditor uiEffect = ui.AddComponent<EffectInfoEditor>();
        uiEffect.isUIEffect = true;
        uiEffect.time = 0.5f;
        GameObject orphan = new GameObject("orphan");
        EffectInfoEditor rootEffect = orphan.AddComponent<EffectInfoEditor>();
        frames(10);
        rootEffect.pause();
        // The 100 paused frames do not count toward the root effect's lifetime, while the unpaused
        // UI effect hides after its 0.5 s.
        frames(100);
        Assert.True(orphan != null);
        Assert.False(ui.activeSelf);
        rootEffect.resume();
        // 10 frames before the pause and 50 after make 60 unpaused updates; the root survives the
        // check here and is gone within the next 5.
        frames(50);
        Assert.True(orphan != null);
        frames(5);
        Assert.True(orphan == null);
        // The UI effect only hides itself, so its parent holder is left in place.
        Assert.True(holder != null);
        destroy(holder);
    }

    [Fact]
    public void SandyRoleMaterial_picks_the_role_shader_by_render_level_and_dissolves_all_materials_over_1_2_s()
    {
        int level = SandyCore.renderLevel;
        SandyCore.renderLevel = SandyRoleEffectEnum.RenderLevel_M;
        GameObject role = new GameObject("role");
        SkinnedMeshRenderer skin = role.AddComponent<SkinnedMeshRenderer>();
        skin.sharedMaterials = new[] { new Material(Shader.Find("a")), new Material(Shader.Find("b")), new Material(Shader.Find("c")) };
        SandyRoleMaterial rm = role.AddComponent<SandyRoleMaterial>();
        rm.effectID = SandyRoleEffectEnum.Effect_Dissolved;
        // RenderLevel_M picks the _m role shader, and 18 frames are 0.6 s of dissolve, written to
        // all three materials, not only the first.
        frames(18);
        Material[] ms = skin.sharedMaterials;
        Assert.Equal("sandy/SandyRoleShader_m", ms[0].shader.name);
        foreach (Material m in ms)
            Assert.Equal(0.6f, m.GetFloat("_DissolvedTime"), 3);
        Assert.Equal(new Vector4(2, 0, 0, 0), ms[2].GetVector("_FunctionVector"));
        frames(30);
        float end = skin.sharedMaterials[0].GetFloat("_DissolvedTime");
        // After 48 frames (1.6 s) the time has stopped near 1.2 s; the range allows a small
        // overshoot from the last frame step.
        Assert.InRange(end, 1.199f, 1.24f);
        frames(3);
        // Three more frames leave every material's value unchanged, so the dissolve has finished.
        foreach (Material m in skin.sharedMaterials)
            Assert.Equal(end, m.GetFloat("_DissolvedTime"));

        // A chosen diffuse texture replaces mainTex on the materials, and index 0 brings mainTex
        // back; the copies each reset replaces are destroyed.
        rm.mainTex = new Texture2D(2, 2);
        rm.diffuseTexs = new[] { new Texture2D(2, 2) };
        // resetEffect(false) builds new material copies; the previous array is kept in ms to check
        // afterwards that those copies are destroyed.
        rm.resetEffect(false);
        ms = skin.sharedMaterials;
        // Index 1 selects diffuseTexs[0], so diffuse indices count from 1 and 0 means mainTex.
        rm.setUseDiffuseIndex(1);
        Assert.Same(rm.diffuseTexs[0], skin.sharedMaterials[1].GetTexture("_MainTex"));
        rm.setUseDiffuseIndex(0);
        Assert.Same(rm.mainTex, skin.sharedMaterials[1].GetTexture("_MainTex"));
        frames(1);
        // The destroy of the replaced copies is deferred, so a frame runs before ms[0] compares
        // equal to null.
        Assert.True(ms[0] == null);
        Assert.True(skin.sharedMaterials[0] != null);

        // GameMain.setRenderLevel (its Awake not run: the object is inactive) resets the role's shader.
        GameObject main = new GameObject("main");
        main.SetActive(false);
        rm.isAlphaBlend = true;
        // With isAlphaBlend set, level L picks the alpha-blend _l shader.
        main.AddComponent<GameMain>().setRenderLevel(role, SandyRoleEffectEnum.RenderLevel_L);
        Assert.Equal("sandy/SandyRoleShaderAlphaBlend_l", skin.sharedMaterials[1].shader.name);
        SandyCore.renderLevel = level;
        destroy(role, main);
    }

    [Fact]
    public void SandyPostProcessComp_blooms_the_camera_image_and_passes_it_through_when_off()
    {
        GameObject camGo = new GameObject("cam");
        camGo.AddComponent<Camera>();
        SandyPostProcessComp pp = camGo.AddComponent<SandyPostProcessComp>();
        pp.blurIterations = 2;
        frames(1);
        // With two blur iterations the passes are 1, then 2 and 3 per iteration, then 0: six
        // blits.
        Assert.Equal(new[] { 1, 2, 3, 2, 3, 0 }, PlayerHost.blits.ConvertAll(b => b.pass).ToArray());
        PlayerHost.BlitPass last = PlayerHost.blits[5];
        // The final blit writes to the screen (null destination) from the camera's own source
        // image, with the last blur target bound as _Bloom at half the screen width.
        Assert.Null(last.dest);
        Assert.Same(PlayerHost.blits[0].source, last.source);
        Assert.Same(PlayerHost.blits[4].dest, last.material.GetTexture("_Bloom"));
        Assert.Equal(Screen.width / 2, PlayerHost.blits[4].dest.width);

        pp.bEnableBloom = false;
        frames(1);
        // The recorded blits cover only the latest frame; with bloom off there is one, pass -1,
        // straight to the screen.
        Assert.Single(PlayerHost.blits);
        Assert.Equal(-1, PlayerHost.blits[0].pass);
        Assert.Null(PlayerHost.blits[0].dest);
        destroy(camGo);
    }

    [Fact]
    public void SandyRenderSort_sets_layer_order_and_render_queue()
    {
        Shader shader = Shader.Find("sort-test");
        shader.renderQueue = 3000;
        GameObject go = withRenderer("sorted", new Material(shader));
        SandyRenderSort sort = go.AddComponent<SandyRenderSort>();
        sort.layerName = "Effect";
        sort.order = 5;
        frames(1);
        Renderer r = go.GetComponent<Renderer>();
        Assert.Equal("Effect", r.sortingLayerName);
        Assert.Equal(5, r.sortingOrder);
        // The render queue is the shader's 3000 plus the order 5, giving 3005.
        Assert.Equal(3005, r.sharedMaterial.renderQueue);
        destroy(go);
    }

    [Fact]
    public void SandyLight_registers_and_switches_off_the_scene_light()
    {
        GameObject go = new GameObject("sun");
        Light light = go.AddComponent<Light>();
        go.AddComponent<SandyLight>();
        // Registration and switching off happen as the component is added, with no frame run.
        Assert.Same(light, SandyCore.light);
        Assert.False(light.enabled);
        destroy(go);
        SandyCore.light = null;
    }

    [Fact]
    public void LookCamera_yaws_toward_the_battle_camera_and_stays_upright()
    {
        GameObject camGo = new GameObject("battleCam");
        SandyCore.battleMiddleCam = camGo.AddComponent<Camera>();
        camGo.transform.rotation = Quaternion.Euler(45, 30, 0);
        GameObject go = new GameObject("billboard");
        go.AddComponent<LookCamera>();
        frames(1);
        // The camera is pitched 45 and yawed 30; the billboard copies only the yaw, keeping pitch
        // at 0.
        Assert.Equal(30f, go.transform.eulerAngles.y, 2);
        Assert.Equal(0f, go.transform.eulerAngles.x, 2);
        destroy(go, camGo);
        SandyCore.battleMiddleCam = null;
    }

    [Fact]
    public void MouseMapMove_pans_its_target_by_mouse_drag_within_its_bounds()
    {
        SandyGame game = startGame();
        GameObject cams = new GameObject("cams");
        MouseMapMove move = new GameObject("map").AddComponent<MouseMapMove>();
        // Bounds are -5 to 5 on x, and the cams object is what moves.
        move.setTarget(new Vector3(-5, 0, 0), new Vector3(5, 0, 0), cams);
        PlayerHost.mousePosition = new Vector3(100, 0, 0);
        PlayerHost.SetMouseButton(0, true);
        frames(1);
        PlayerHost.mousePosition = new Vector3(300, 0, 0);
        frames(1);
        // A 200-pixel drag from the press at 100 moved the target 2 units.
        Assert.Equal(2f, cams.transform.position.x, 3);
        PlayerHost.mousePosition = new Vector3(900, 0, 0);
        frames(1);
        // The drag to 900 would place it at 8, past the bound of 5, so it stays at 2 rather than
        // stopping at 5.
        Assert.Equal(2f, cams.transform.position.x, 3);
        PlayerHost.mousePosition = new Vector3(0, 0, 0);
        frames(1);
        // Back at 0, 100 pixels left of the press point, the target is at -1, so the refused step
        // left no offset behind.
        Assert.Equal(-1f, cams.transform.position.x, 3);
        PlayerHost.SetMouseButton(0, false);
        destroy(cams, move.gameObject);
        stopGame(game);
    }

    [Fact]
    public void AnimEventsCallback_forwards_bound_animation_events_to_Lua_until_cleared()
    {
        // The scene given to setAnimEvent is the domain SandyCallLuaTool caches the function under.
        string data = Path.Combine(Path.GetTempPath(), "anim-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data + "/Lua");
        PlayerHost.SetPaths(data, data + "/StreamingAssets", data + "/Persistent");
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        LuaScriptMgr.Instance.Init();
        // Defines SandyCStoLua.setAnimEvent in Lua to record each call as id:act:s1:s2.
        mgr.DoString("SandyCStoLua = { got = {} }\nfunction SandyCStoLua.setAnimEvent(id, act, s1, s2) table.insert(SandyCStoLua.got, id .. ':' .. act .. ':' .. s1 .. ':' .. s2) end", "setup");
        GameObject model = new GameObject("model");
        GameObject cam = new GameObject("cam");
        cam.transform.SetParent(model.transform);
        cam.AddComponent<AnimEvents>();
        AnimEventsCallback callback = model.AddComponent<AnimEventsCallback>();
        callback.setAnimEvent(7, "battle");
        cam.SendMessage("playModelAnim", "run,1");
        cam.SendMessage("transformPos", "a");
        cam.SendMessage("fullScreen", "x,y,z");
        callback.setAnimClear();
        cam.SendMessage("skill0end", "late");
        // Event names are mapped (transformPos to transformFun, fullScreen to fullscreen), the
        // payload splits at its first comma only, a missing second part is empty, and skill0end
        // after setAnimClear is not forwarded.
        Assert.Equal("7:playModelAnim:run:1|7:transformFun:a:|7:fullscreen:x:y,z", mgr.DoString("return table.concat(SandyCStoLua.got, '|')", "check")[0]);
        destroy(model, mgr.gameObject);
        Directory.Delete(data, true);
    }

    [Fact]
    public void GameObjectProxy_reflashOrder_sets_the_sorting_order_of_a_UI_effect()
    {
        GameObject go = new GameObject("proxy");
        GameObject child = withRenderer("part", new Material(Shader.Find("fx")));
        child.transform.SetParent(go.transform);
        GameObjectProxy proxy = go.AddComponent<GameObjectProxy>();
        proxy.order = 50;
        proxy.reflashOrder();
        // Without isUIEffect the order is not applied and the renderer keeps order 0.
        Assert.Equal(0, child.GetComponent<Renderer>().sortingOrder);
        proxy.isUIEffect = true;
        proxy.reflashOrder();
        Assert.Equal(50, child.GetComponent<Renderer>().sortingOrder);
        destroy(go);
    }

    [Fact]
    public void EffectPlayEditor_pause_and_play_buttons_pause_and_play_every_particle_system_under_its_effect()
    {
        GameObject eff = new GameObject("eff");
        GameObject child = new GameObject("spark");
        child.transform.SetParent(eff.transform);
        GameObject grandChild = new GameObject("smoke");
        grandChild.transform.SetParent(child.transform);
        ParticleSystem[] systems = { eff.AddComponent<ParticleSystem>(), child.AddComponent<ParticleSystem>(), grandChild.AddComponent<ParticleSystem>() };
        // Play(false) starts each system without its children, so all three are started one by
        // one.
        foreach (ParticleSystem p in systems)
            p.Play(false);
        GameObject panel = new GameObject("panel");
        panel.AddComponent<EffectPlayEditor>().effect = eff;
        frames(1);
        PlayerHost.ClickGUIButton("pause");
        frames(1);
        // The pause button reaches the grandchild too, so it covers the whole hierarchy under
        // effect.
        Assert.All(systems, p => Assert.True(p.isPaused));
        PlayerHost.ClickGUIButton("play");
        frames(1);
        Assert.All(systems, p => Assert.True(p.isPlaying));
        destroy(eff, panel);
    }
}

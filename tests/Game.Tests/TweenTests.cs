/*
 * Drives each kind of tween through whole frames at 30 a second. It then checks positions, sizes,
 * fill and alpha against values worked out from the elapsed time. Helpers advance frames, destroy
 * objects and then run one frame, compare vectors within 0.001, and build a SandyTweenMove that
 * runs to a given x. Tween state outlives a single test through SandyTweenBase.stopAllTweens,
 * Time.timeScale and the DOTween playing list, so the tests finish or stop their tweens and
 * restore the time scale before returning.
 */
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The three tween families, stepped by the stand-in's frame loop (30 frames a second): the SandyTween
// classes Lua builds, the NGUI-style Tween components, and the DOTween calls of SandyLuaIO.
public class TweenTests
{
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    static void destroy(params GameObject[] gos)
    {
        foreach (GameObject go in gos)
            Object.Destroy(go);
        // One extra frame lets Unity's deferred Object.Destroy take effect before the caller goes
        // on.
        frames(1);
    }

    static void near(Vector3 expected, Vector3 actual)
    {
        // A 0.001 distance is used rather than exact equality because eased and curved positions
        // come out of float arithmetic.
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
    }

    static SandyTweenMove move(GameObject go, float duration, float toX)
    {
        SandyTweenMove t = new SandyTweenMove(go, duration);
        // Only x of toPos is set, and the objects start at the origin, so each move runs from x 0
        // to toX.
        t.toPos = new Vector3(toX, 0, 0);
        return t;
    }

    [Fact]
    public void SandyTweenMove_built_in_Lua_waits_its_delay_eases_to_toPos_plus_offset_and_reports_completion()
    {
        // A fresh temp folder with an empty Lua subfolder serves as the data path; it is deleted
        // when the test ends.
        string data = Path.Combine(Path.GetTempPath(), "tween-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data + "/Lua");
        PlayerHost.SetPaths(data, data + "/StreamingAssets", data + "/Persistent");
        LuaScriptMgr mgr = new GameObject("UI Root").AddComponent<LuaScriptMgr>();
        LuaScriptMgr.Instance.Init();
        LuaState L = mgr.getLuaStateNew();
        // The wrapped types are registered between BeginModule and EndModule so that the script
        // can call SandyTweenMove.New and set its fields.
        L.BeginModule(null);
        ReflectionWrap.Register(L, typeof(RalreLinMonoBehaviour), null);
        SandyTweenBaseWrap.Register(L);
        SandyTweenMoveWrap.Register(L);
        L.EndModule();
        // fromPoss is handed over as a comma string and toPos as a Lua table, so both forms are
        // exercised.
        mgr.DoString(@"
            function makeTween(go)
                local t = SandyTweenMove.New(go, 1)
                t.fromPoss = '0,0,0'
                t.toPos = { x = 10, y = 0, z = 0 }
                t.delay = 0.45
                t.methodType = 1
                t.offsetX = 1
                t:play()
                return t
            end", "setup");
        GameObject go = new GameObject("mover");
        SandyTweenMove tween = (SandyTweenMove)mgr.CallLuaFunction("makeTween", go)[0];
        int completed = 0;
        // The listener is added after play but before any frame runs, so the single completion is
        // still caught.
        tween.addEventListener(SandyEventEnum.onCompleteEvent, e => completed++);
        frames(10);
        // 10 frames are 0.33 s, which is inside the 0.45 s delay, so x sits at the start value 0
        // plus offsetX 1.
        Assert.Equal(1f, go.transform.localPosition.x, 3);
        frames(19);
        // 0.52 s into the move: eased in, so short of the linear 6.2.
        Assert.InRange(go.transform.localPosition.x, 3.6f, 3.8f);
        Assert.True(tween.isRunning());
        frames(20);
        // 49 frames are 1.63 s, past the delay plus duration of 1.45 s, so x ends at toPos 10 plus
        // offset 1.
        Assert.Equal(11f, go.transform.localPosition.x, 3);
        Assert.Equal(1, completed);
        Assert.False(tween.isRunning());
        tween.Dispose();
        destroy(go, mgr.gameObject);
        Directory.Delete(data, true);
    }

    [Fact]
    public void SandyTween_pause_holds_reverse_plays_back_repeat_loops_and_stopAllTweens_stops_them_all()
    {
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        SandyTweenMove once = move(a, 1f, 10f);
        int completed = 0;
        once.addEventListener(SandyEventEnum.onCompleteEvent, e => completed++);
        once.play();
        frames(15);
        // 15 frames are 0.5 s of the 1 s move, so x is near 5.
        Assert.InRange(a.transform.localPosition.x, 4.9f, 5.1f);
        once.pause();
        frames(10);
        Assert.InRange(a.transform.localPosition.x, 4.9f, 5.1f);
        once.resume();
        frames(5);
        // The ten paused frames add nothing: 20 running frames are 0.667 s, which gives about
        // 6.67.
        Assert.InRange(a.transform.localPosition.x, 6.6f, 6.7f);
        once.reverse();
        frames(1);
        // Reverse runs back from the current point: one frame removes 1/30 of 10, leaving about
        // 6.33. The next 20 frames reach 0, and completion is still counted once.
        Assert.InRange(a.transform.localPosition.x, 6.3f, 6.4f);
        frames(20);
        Assert.Equal(0f, a.transform.localPosition.x, 3);
        Assert.Equal(1, completed);

        // A 0.45 s round is 13.5 frames. Six frames are 0.2 s, or 0.44 of a round, which gives 4.4
        // forward for loop and 10 minus 4.4 = 5.6 on the way back for pingPong.
        SandyTweenMove loop = move(b, 0.45f, 10f);
        loop.repeatBool = true;
        SandyTweenMove pingPong = move(c, 0.45f, 10f);
        pingPong.repeatTeverseBool = true;
        loop.play();
        pingPong.play();
        frames(20);
        // 6 frames into the second round: forward again, or on the way back.
        Assert.InRange(b.transform.localPosition.x, 4.3f, 4.6f);
        Assert.InRange(c.transform.localPosition.x, 5.4f, 5.7f);
        SandyTweenBase.stopAllTweens();
        Assert.False(loop.isRunning() || pingPong.isRunning());
        // The position is captured after stopping, and five more frames must leave it exactly
        // unchanged.
        Vector3 held = b.transform.localPosition;
        frames(5);
        Assert.Equal(held, b.transform.localPosition);
        destroy(a, b, c);
    }

    [Fact]
    public void SandyTweenHeight_FillAmount_and_Bezier2D_change_height_fill_and_curve_position_over_time()
    {
        GameObject bar = new GameObject("bar", typeof(RectTransform));
        Image image = bar.AddComponent<Image>();
        SandyTweenHeight height = new SandyTweenHeight(bar, 1f);
        height.fromPos = new Vector3(0, 100, 0);
        height.toPos = new Vector3(0, 200, 0);
        SandyTweenFillAmount fill = new SandyTweenFillAmount(bar, 10f);
        fill.fromPos = new Vector3(1, 0, 0);
        // Unscaled time keeps the fill running at full speed while Time.timeScale is halved below.
        fill.setUnscaledTime();
        SandyTweenBezier2D curve = new SandyTweenBezier2D(bar, 1f);
        curve.toPos = new Vector3(10, 0, 0);
        curve.ctrlPos = new Vector3(5, 10, 0);
        height.play();
        fill.play();
        // Jumping to 4 s of 10 moves the fill from 1 toward 0 at once: 1 minus 4/10 gives 0.6.
        fill.setPassTime(4);
        Assert.Equal(0.6f, image.fillAmount, 3);
        curve.play();
        float scale = Time.timeScale;
        // At half scale, 30 frames count as 0.5 s for the scaled tweens but 1 s for the fill; the
        // old scale is restored straight after.
        Time.timeScale = 0.5f;
        frames(30);
        Time.timeScale = scale;
        RectTransform rect = (RectTransform)bar.transform;
        // Height is halfway at 150, and the fill has had 5 s of 10, giving 0.5. The quadratic
        // Bezier at t 0.5 gives 0.25·(0,0) + 0.5·(5,10) + 0.25·(10,0) = (5,5).
        Assert.Equal(150f, rect.sizeDelta.y, 1);
        Assert.Equal(0.5f, image.fillAmount, 2);
        near(new Vector3(5, 5, 0), rect.anchoredPosition3D);
        // 16 normal frames add 0.53 s, which takes the scaled tweens past 1 s, so height and curve
        // sit at their end values.
        frames(16);
        Assert.Equal(200f, rect.sizeDelta.y, 3);
        Assert.Equal(new Vector3(10, 0, 0), rect.anchoredPosition3D);
        SandyTweenBase.stopAllTweens();
        destroy(bar);
    }

    [Fact]
    public void TweenRectTransform_moves_a_petal_and_its_onFinished_frees_it()
    {
        GameObject petal = new GameObject("petal", typeof(RectTransform));
        petal.AddComponent<Image>();
        TweenRectTransform tween = petal.AddComponent<TweenRectTransform>();
        tween.enabled = false;
        flowerCell cell = petal.AddComponent<flowerCell>();
        cell.isMove = true;
        cell.tween.from = new Vector3(100, 500, 0);
        cell.tween.to = new Vector3(100, -500, 0);
        cell.tween.duration = 1f;
        cell.tween.ResetToBeginning();
        Assert.Equal(new Vector3(100, 500, 0), cell.pos.anchoredPosition3D);
        cell.tween.PlayForward();
        // 15 of 30 frames is halfway from y 500 to -500, which is about 0.
        frames(15);
        Assert.InRange(cell.pos.anchoredPosition3D.y, -1f, 1f);
        Assert.True(cell.isMove);
        // 31 frames pass the 1 s end: the finish handler clears isMove and the tween component
        // ends up disabled.
        frames(16);
        Assert.Equal(new Vector3(100, -500, 0), cell.pos.anchoredPosition3D);
        Assert.False(cell.isMove);
        Assert.False(tween.enabled);
        destroy(petal);
    }

    [Fact]
    public void Tween_Begin_forms_animate_their_property_to_the_given_value()
    {
        GameObject go = new GameObject("target", typeof(RectTransform));
        Image image = go.AddComponent<Image>();
        RectTransform rect = (RectTransform)go.transform;
        rect.sizeDelta = new Vector2(100, 100);
        GameObject goal = new GameObject("goal");
        goal.transform.localPosition = new Vector3(0, 50, 0);
        goal.transform.localScale = new Vector3(0.5f, 1, 1);
        // The Image starts at alpha 1 and the rect at 100 by 100, and four 0.5 s tweens run at
        // once on different properties.
        TweenAlpha.Begin(go, 0.5f, 0.1f).PlayForward();
        TweenHeight.Begin(go, 0.5f, 200).PlayForward();
        TweenWidth.Begin(go, 0.5f, 300).PlayForward();
        TweenRotation.Begin(go, 0.5f, Quaternion.AngleAxis(90, Vector3.forward), false).PlayForward();
        frames(8);
        // 8 frames are 0.27 s, 0.53 of the way, so alpha is about 1 minus 0.9·0.53 = 0.52.
        Assert.InRange(image.color.a, 0.4f, 0.7f);
        // 16 frames, 0.53 s, finish every 0.5 s tween.
        frames(8);
        Assert.Equal(0.1f, image.color.a, 3);
        Assert.Equal(new Vector2(300, 200), rect.sizeDelta);
        Assert.Equal(90f, go.transform.localEulerAngles.z, 2);

        TweenPosition.Begin(go, 0.5f, new Vector3(100, 0, 0)).PlayForward();
        TweenScale.Begin(go, 0.5f, new Vector3(0.2f, 0.2f, 1)).PlayForward();
        frames(16);
        near(new Vector3(100, 0, 0), go.transform.localPosition);
        near(new Vector3(0.2f, 0.2f, 1), go.transform.localScale);
        // TweenTransform takes position, scale and rotation from goal, whose rotation is identity,
        // so z returns from 90 to 0.
        TweenTransform.Begin(go, 0.5f, goal.transform).PlayForward();
        frames(16);
        near(new Vector3(0, 50, 0), go.transform.localPosition);
        near(new Vector3(0.5f, 1, 1), go.transform.localScale);
        // DeltaAngle is needed because localEulerAngles reports angles from 0 to 360, so a value
        // just under 360 still counts as 0.
        Assert.InRange(Mathf.DeltaAngle(0, go.transform.localEulerAngles.z), -0.01f, 0.01f);
        destroy(go, goal);
    }

    [Fact]
    public void setCurrentScene_kills_the_DOTween_tweens_only_when_none_is_playing()
    {
        float a = 0, b = 0;
        Tween running = DOTween.To(() => a, v => a = v, 1f, 0.5f);
        // The second tween is paused at once, so it stays active but is not counted as playing.
        Tween paused = DOTween.To(() => b, v => b = v, 1f, 0.5f).Pause();
        int done = 0;
        running.OnComplete(() => done++);
        Assert.Equal(1, DOTween.TotalPlayingTweens());
        // With one tween playing, the scene name is stored but no tween is killed.
        SandyLuaIO.setCurrentScene("town");
        Assert.Equal("town", SandyEngConfig.currentScene);
        Assert.True(paused.active);
        // 16 frames, 0.53 s, finish the 0.5 s running tween and leave none playing.
        frames(16);
        Assert.Equal(1f, a);
        Assert.Equal(1, done);
        Assert.Equal(0, DOTween.TotalPlayingTweens());
        // Nothing plays now, so the scene switch kills the paused tween, which never moved b.
        SandyLuaIO.setCurrentScene("battle");
        Assert.False(paused.active);
        Assert.Equal(0f, b);
    }
}

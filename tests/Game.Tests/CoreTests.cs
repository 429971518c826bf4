/*
 * These tests drive static core state through frames(n), each frame being one PlayerHost.Frame:
 * SandyCore.game, the TimeManager singleton, the object pool and the event dispatchers. startGame
 * removes every leftover SandyGame and creates a fresh one. stopGame destroys it, runs one frame
 * so the destroy takes effect, and clears SandyCore.game. Listeners and timers carry domain
 * strings, so a whole group can be removed with one call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityHeapEx;
using Xunit;

// The core framework's jobs: the app event bus, timers and tasks, swipe input, the object pool,
// the XML cache and the heap type helpers, driven through the stand-in's frame loop.
public class CoreTests
{
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    /// <summary>The only SandyGame: one another test left behind would send the same swipes again.</summary>
    static SandyGame startGame(out GameObject go)
    {
        // DestroyImmediate takes effect at once, so the next FindObjectOfType cannot find the same
        // object again and the loop ends.
        for (SandyGame g = Object.FindObjectOfType<SandyGame>(); g != null; g = Object.FindObjectOfType<SandyGame>())
            Object.DestroyImmediate(g.gameObject);
        // Cleared before AddComponent; the first test's assert shows the new SandyGame then
        // becomes SandyCore.game.
        SandyCore.game = null;
        go = new GameObject("game");
        return go.AddComponent<SandyGame>();
    }

    static void stopGame(GameObject go)
    {
        Object.Destroy(go);
        // Object.Destroy is deferred until the frame runs, so the frame must come before
        // SandyCore.game is cleared.
        frames(1);
        SandyCore.game = null;
    }

    [Fact]
    public void App_events_reach_listeners_by_name_until_removed_by_sign_or_domain()
    {
        GameObject go;
        SandyGame game = startGame(out go);
        Assert.Same(game, SandyCore.game);
        List<string> got = new List<string>();
        // a records data and data2, while b records data alone, so each line in got shows which
        // listener ran.
        SandyEvent.EventCallback a = e => got.Add("a:" + e.data + "/" + e.data2);
        SandyEvent.EventCallback b = e => got.Add("b:" + e.data);
        // Listeners added through SandyLuaIO and through game land on the same bus, as the first
        // dispatch shows.
        SandyLuaIO.listenerAppEvent("testEvent", a, "domA");
        game.listenerAppEvent("testEvent", b, "domB");
        SandyLuaIO.listenerAppEvent("otherEvent", b, "domB");

        // Both listeners fire in the order they were added, giving "a:1/x" then "b:1".
        game.sendAppEvent(new SandyEvent("testEvent", 1, "x"));
        Assert.Equal(new[] { "a:1/x", "b:1" }, got);

        got.Clear();
        // Removal has to match the event name, the delegate and the domain used when adding.
        SandyLuaIO.removeAppEvent("testEvent", a, "domA");
        SandyLuaIO.sendAppEvent(new SandyEvent("testEvent", 2));
        Assert.Equal(new[] { "b:2" }, got);

        got.Clear();
        // Removes b from both testEvent and otherEvent at once, so neither send reaches anything.
        SandyLuaIO.removeAllAppEventByDomain("domB");
        SandyLuaIO.sendAppEvent(new SandyEvent("testEvent", 3));
        SandyLuaIO.sendAppEvent(new SandyEvent("otherEvent", 3));
        Assert.Empty(got);
        stopGame(go);
    }

    [Fact]
    public void A_listener_removed_during_a_dispatch_is_not_called()
    {
        SandyEventDispatcher d = new SandyEventDispatcher();
        List<string> got = new List<string>();
        SandyEvent.EventCallback second = e => got.Add("second");
        // second is added twice, yet only "first" is recorded, so neither entry for second runs
        // after it is removed in the middle of the same dispatch.
        d.add("evt", e => { got.Add("first"); d.remove("evt", second, ""); }, "");
        d.add("evt", second, "");
        d.add("evt", second, "");
        d.dispatch(new SandyEvent("evt"));
        Assert.Equal(new[] { "first" }, got);
    }

    [Fact]
    public void Timers_run_on_the_frame_loop_and_clear_by_id_and_domain()
    {
        // TimeManager is shared across tests, so the separate domains keep this test's
        // clear-by-domain away from other timers.
        TimeManager tm = TimeManager.Instance();
        List<object[]> timeouts = new List<object[]>();
        int intervals = 0, frameCalls = 0, otherDomain = 0;
        // The extra arguments 7 and "seven" reach the callback as its args array.
        tm.setTimeout(args => timeouts.Add(args), 0.2f, "coreTest", 7, "seven");
        int iv = tm.setInterval(args => intervals++, 0.1f, "coreTest");
        int fl = tm.addFrameListener(args => frameCalls++, "coreTest");
        tm.setInterval(args => otherDomain++, 0.1f, "coreTestOther");

        // The asserts rely on the frame time: 4 frames must fall short of 0.2s, and 30 frames must
        // span nine or ten 0.1s intervals.
        frames(4);
        Assert.Empty(timeouts);
        frames(26);
        Assert.Single(timeouts);
        Assert.Equal(new object[] { 7, "seven" }, timeouts[0]);
        // A frame listener runs once per frame: 30 frames give 30 calls.
        Assert.Equal(30, frameCalls);
        // The range 9 to 10 allows for float accumulation landing on either side of the last
        // interval.
        Assert.InRange(intervals, 9, 10);

        // Cleared by the ids that setInterval and addFrameListener returned.
        tm.clearInterval(iv);
        tm.removeFrameListener(fl);
        int before = intervals;
        frames(10);
        Assert.Equal(before, intervals);
        Assert.Equal(30, frameCalls);

        int other = otherDomain;
        // Clears only the coreTestOther interval. The timeout has already fired once and does not
        // fire again.
        tm.removeAllTimeByDomain("coreTestOther");
        frames(10);
        Assert.Equal(other, otherDomain);
        Assert.Single(timeouts);
    }

    [Fact]
    public void Disposing_a_worker_clears_its_timers()
    {
        RalreLinMonoBehaviour w = new RalreLinMonoBehaviour();
        int calls = 0;
        w.setTimeout(args => calls++, 0.1f, "coreTest");
        w.addFrameListener(args => calls++, "coreTest");
        // Disposed before any frame has run, so neither the timeout nor the frame listener ever
        // runs.
        w.Dispose();
        frames(10);
        Assert.Equal(0, calls);
    }

    /// <summary>
    /// Logs 1 to n, one value per frame, then waits 0.1s and logs -1 to mark the end.
    /// </summary>
    static IEnumerator steps(List<int> log, int n)
    {
        for (int i = 1; i <= n; i++)
        {
            log.Add(i);
            yield return null;
        }
        yield return new WaitForSeconds(0.1f);
        log.Add(-1);
    }

    [Fact]
    public void A_task_runs_its_coroutine_to_the_end_and_stops_on_Stop()
    {
        List<int> done = new List<int>();
        List<int> stopped = new List<int>();
        // No reference is kept, yet the task still runs to its end.
        new Task(steps(done, 3));
        Task t = new Task(steps(stopped, 5));
        // Stopped before any frame; the empty log shows the constructor itself runs no step.
        t.Stop();
        // 15 frames cover the three steps and the 0.1s wait.
        frames(15);
        Assert.Equal(new[] { 1, 2, 3, -1 }, done);
        Assert.Empty(stopped);
    }

    /// <summary>
    /// Touch is a struct, so its fields are set on a fresh value and the copy is returned.
    /// </summary>
    static Touch touch(int id, TouchPhase phase, float x, float y)
    {
        Touch t = new Touch();
        t.fingerId = id;
        t.phase = phase;
        t.position = new Vector2(x, y);
        return t;
    }

    [Fact]
    public void Swipes_become_touch_move_events_with_direction_and_delta()
    {
        GameObject go;
        SandyGame game = startGame(out go);
        // touchEnabled is static, so the finally block turns it off again.
        SandyGame.touchEnabled = true;
        List<SandyEvent> one = new List<SandyEvent>();
        List<SandyEvent> two = new List<SandyEvent>();
        game.addEventListener(SandyEventEnum.touchMoveEvent, e => one.Add(e), "coreTest");
        game.addEventListener(SandyEventEnum.twoTouchMoveEvent, e => two.Add(e), "coreTest");
        try
        {
            // The delta is measured from the previous sample, not from the start:
            // (150,110)-(100,100) is (50,10), where x is larger, so Right; then (140,60)-(150,110)
            // is (-10,-50), where y is larger and negative, so Bottom.
            PlayerHost.SetTouches(touch(0, TouchPhase.Began, 100, 100));
            frames(1);
            PlayerHost.SetTouches(touch(0, TouchPhase.Moved, 150, 110));
            frames(1);
            PlayerHost.SetTouches(touch(0, TouchPhase.Moved, 140, 60));
            frames(1);
            // The Began frame raises no event, so two moves give two events.
            Assert.Equal(2, one.Count);
            Assert.Equal((int)SandyInputManager.Dir.Right, one[0].data);
            Assert.Equal(new Vector2(50, 10), one[0].data2);
            Assert.Equal((int)SandyInputManager.Dir.Bottom, one[1].data);
            Assert.Equal(new Vector2(-10, -50), one[1].data2);

            PlayerHost.SetTouches(touch(0, TouchPhase.Ended, 140, 60));
            frames(1);
            // Finger 0 goes (0,0) to (0,20), which is Top with (0,20); finger 1 goes (100,100) to
            // (70,100), which is Left with (-30,0).
            PlayerHost.SetTouches(touch(0, TouchPhase.Began, 0, 0), touch(1, TouchPhase.Began, 100, 100));
            frames(1);
            PlayerHost.SetTouches(touch(0, TouchPhase.Moved, 0, 20), touch(1, TouchPhase.Moved, 70, 100));
            frames(1);
            SandyEvent last = two[two.Count - 1];
            Assert.Equal((int)SandyInputManager.Dir.Top, last.data2);
            Assert.Equal(new Vector2(0, 20), last.data3);
            Assert.Equal((int)SandyInputManager.Dir.Left, last.data5);
            Assert.Equal(new Vector2(-30, 0), last.data6);
            // The two-finger moves add nothing to the one-finger list.
            Assert.Equal(2, one.Count);
        }
        finally
        {
            // Calling it with no arguments clears the touches for later tests.
            PlayerHost.SetTouches();
            SandyGame.touchEnabled = false;
            stopGame(go);
        }
    }

    [Fact]
    public void The_object_pool_hands_out_by_url_and_scene_and_destroys_at_the_last_release()
    {
        GameObject obj = new GameObject("pooled");
        // Entries are keyed by url and scene together, so the same url under "battle" gives null.
        SandyObjectPool.addPool("ui/hud", obj, "menu");
        Assert.Null(SandyObjectPool.getPoolObj("ui/hud", "battle"));
        Assert.Same(obj, SandyObjectPool.getPoolObj("ui/hud", "menu"));
        // After one getPoolObj handout, the first removePool leaves obj alive and the second
        // destroys it.
        SandyObjectPool.removePool("ui/hud", obj, "menu");
        frames(1);
        // Unity's overloaded == reports a destroyed object as null, so this checks with != rather
        // than Assert.NotNull.
        Assert.True(obj != null);
        SandyObjectPool.removePool("ui/hud", obj, "menu");
        frames(1);
        Assert.True(obj == null);
        Assert.Null(SandyObjectPool.getPoolObj("ui/hud", "menu"));
    }

    [Fact]
    public void XML_cache_dispose2_destroys_every_cached_object()
    {
        GameObject a = new GameObject("xml1");
        a.AddComponent<SandyXMLCache>();
        GameObject b = new GameObject("xml2");
        b.AddComponent<SandyXMLCache>();
        // dispose2 is static and reaches every SandyXMLCache; the frame lets the deferred destroys
        // happen.
        SandyXMLCache.dispose2();
        frames(1);
        Assert.True(a == null);
        Assert.True(b == null);
    }

    /// <summary>
    /// The base class holds public, private and protected fields, and Row adds d.
    /// </summary>
    class BaseRow { public int a; private int b; protected int c; }
    class Row : BaseRow { public int d; }
    public class Outer { public class Inner<T> { } }

    [Fact]
    public void TypeEx_lists_each_field_once_base_first_and_formats_generic_names()
    {
        // The private b of the base class is included, base fields come before d, and each name
        // appears once.
        string[] names = typeof(Row).EnumerateAllFields().Select(f => f.Name).ToArray();
        Assert.Equal(new[] { "a", "b", "c", "d" }, names);
        // Generic arguments go in parentheses, and nested types are prefixed by their outer
        // classes, joined with dots.
        Assert.Equal("Dictionary(String, List(Int32))", typeof(Dictionary<string, List<int>>).GetFormattedName());
        Assert.Equal("CoreTests.Outer.Inner(Int32)", typeof(Outer.Inner<int>).GetFormattedName());
    }
}

/*
 * Tests drive the uGUI widgets by hit-testing a screen point with a GraphicRaycaster and firing
 * pointer events up the hierarchy, then step time with PlayerHost.Frame and check what each widget
 * did. Each test gets its own EventSystem and canvas from the constructor, and Dispose tears them
 * down. Small helpers build positioned RectTransforms and assembled buttons, and send and click
 * replay the down, up and click sequence. Tests that touch static singletons, screen size, log
 * callbacks or cached atlases put them back before they return, because later tests run in the
 * same process.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The uGUI widgets, clicked the way the EventSystem does it (a GraphicRaycaster raycast at a screen
// point, then ExecuteEvents on the object hit or its nearest parent handling them), in the Player's
// frame loop.
public class UiWidgetTests : System.IDisposable
{
    /// <summary>
    /// Kept so Dispose can destroy it; while it lives, EventSystem.current is set, which every
    /// PointerEventData built in pointer depends on.
    /// </summary>
    readonly GameObject eventSystem;
    /// <summary>
    /// Default raycast root for send and the parent of most test UI; its GraphicRaycaster only sees
    /// Graphics under this canvas.
    /// </summary>
    readonly GameObject canvas;

    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts with a fresh EventSystem and
    /// canvas.
    /// </summary>
    public UiWidgetTests()
    {
        eventSystem = new GameObject("EventSystem");
        eventSystem.AddComponent<EventSystem>();
        canvas = new GameObject("canvas");
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();
        // Without this component send has nothing to raycast with and every click on the test
        // canvas returns false.
        canvas.AddComponent<GraphicRaycaster>();
    }

    /// <summary>
    /// Object.Destroy only takes effect at the end of a frame, so the closing frames(1) lets both
    /// objects go before the next test builds its own. mousePosition is reset because the ClickUI
    /// and pointer-over tests set it.
    /// </summary>
    public void Dispose()
    {
        Object.Destroy(canvas);
        Object.Destroy(eventSystem);
        PlayerHost.mousePosition = Vector3.zero;
        frames(1);
    }

    /// <summary>
    /// Each step runs one PlayerHost.Frame, so Update, coroutines and tweens advance by exactly n
    /// frames; n of zero or less runs nothing.
    /// </summary>
    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    /// <summary>A UI object under parent at a screen position (the overlay canvas sits at 0, 0).</summary>
    static GameObject ui(string name, Transform parent, float x, float y, float w, float h)
    {
        // The object is parented first and its world position set afterwards, so x and y are
        // absolute screen coordinates whatever the parent. With the default centred anchors and
        // pivot, sizeDelta spans w by h around that point: a 100 by 40 object at (100, 100) covers
        // x 50 to 150 and y 80 to 120.
        GameObject go = new GameObject(name);
        RectTransform rt = go.AddComponent<RectTransform>();
        rt.SetParent(parent, false);
        rt.position = new Vector3(x, y, 0);
        rt.sizeDelta = new Vector2(w, h);
        return go;
    }

    /// <summary>
    /// Image makes the 100 by 40 area a raycast target, and the zero-size Label child is never hit
    /// itself. SandyButton is added last, so the Image, Button and Label already exist when its
    /// Awake runs.
    /// </summary>
    static SandyButton button(string name, Transform parent, float x, float y)
    {
        GameObject go = ui(name, parent, x, y, 100, 40);
        go.AddComponent<Image>();
        go.AddComponent<Button>();
        ui("Label", go.transform, x, y, 0, 0).AddComponent<Text>();
        return go.AddComponent<SandyButton>();
    }

    /// <summary>
    /// Always the left button. send builds a fresh instance for every call, so no state carries
    /// from one handler to the next.
    /// </summary>
    static PointerEventData pointer(float x, float y)
    {
        PointerEventData d = new PointerEventData(EventSystem.current);
        d.position = new Vector2(x, y);
        d.button = PointerEventData.InputButton.Left;
        return d;
    }

    /// <summary>
    /// Sends the event to the topmost object under the point on root's canvas (the test canvas by
    /// default; other tests may leave canvases of their own), or to its nearest parent handling it.
    /// </summary>
    bool send<T>(float x, float y, ExecuteEvents.EventFunction<T> f, GameObject root = null) where T : IEventSystemHandler
    {
        // GraphicRaycaster sorts its results with the topmost graphic first, so hits[0] is what a
        // user would touch.
        List<RaycastResult> hits = new List<RaycastResult>();
        (root ?? canvas).GetComponent<GraphicRaycaster>().Raycast(pointer(x, y), hits);
        if (hits.Count == 0) return false;
        // Walks from the hit object up to the root and stops at the first object whose handler for
        // T takes the event. This returns false when nothing is hit or when no ancestor implements
        // T.
        for (Transform t = hits[0].gameObject.transform; t != null; t = t.parent)
            if (ExecuteEvents.Execute(t.gameObject, pointer(x, y), f)) return true;
        return false;
    }

    /// <summary>
    /// Same order as the EventSystem uses. If no object takes the down event, the click is dropped
    /// and false is returned. The up result is ignored, and the return value says whether a click
    /// handler ran.
    /// </summary>
    bool click(float x, float y, GameObject root = null)
    {
        if (!send(x, y, ExecuteEvents.pointerDownHandler, root)) return false;
        send(x, y, ExecuteEvents.pointerUpHandler, root);
        return send(x, y, ExecuteEvents.pointerClickHandler, root);
    }

    /// <summary>
    /// A 1 by 1 sprite over a texture that carries the given name, used to fill an atlas's sprite
    /// list.
    /// </summary>
    static Sprite sprite(string name)
    {
        Texture2D tex = new Texture2D(1, 1);
        tex.name = name;
        return Sprite.Create(tex, new Rect(0, 0, 1, 1), Vector2.zero);
    }

    [Fact]
    public void Button_source_loads_the_atlas_when_not_cached_shows_the_sprite_and_dispatches_onCompleteEvent()
    {
        // Resources.Load looks under the test's base directory here, so writing a prefab json
        // under Resources/uitest makes "uitest/btnatlas" loadable.
        string dir = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "uitest");
        System.IO.Directory.CreateDirectory(dir);
        System.IO.File.WriteAllText(dir + "/btnatlas.prefab.json", "{\"name\": \"btnatlas\", \"components\": [\"UIAtlas\"]}");
        // The atlas view's sprites: the stand-in's view files hold no sprites, so they go on the loaded template.
        ((GameObject)Resources.Load("uitest/btnatlas")).GetComponent<UIAtlas>().sprites = new[] { sprite("btn_ok"), sprite("btn_no") };
        // The atlas must not be cached yet, so the first source assignment has to go through the
        // load path.
        Assert.Null(SandyThemeManager.getAtlas("btnatlas"));

        // What the start does before any atlas loads (GameMain; also SandyTest_ugui.onBarrageClickHandle).
        StringSplitter.init();
        // Same order as the game's start. The source path below relies on the string splitter, the
        // resource manager and SandyCore being ready, plus the clear-colour camera.
        ResManager.init();
        GameObject clearCam = new GameObject("GameClearColorCamera");
        clearCam.AddComponent<Camera>();
        SandyCore.instance.initAll();
        SandyButton btn = button("btn", canvas.transform, 100, 100);
        int completes = 0;
        btn.addEventListener(SandyEventEnum.onCompleteEvent, e => completes++);
        // Source is "path.spriteName": the part before the last dot names the atlas and the part
        // after it names the sprite.
        btn.source = "uitest/btnatlas.btn_no";
        // The uncached atlas loads over later frames; after three frames the test expects one
        // onCompleteEvent and the btn_no sprite shown.
        frames(3);
        Assert.Equal(1, completes);
        Assert.Equal("btn_no", btn._btnImg.sprite.name);
        Assert.NotNull(SandyThemeManager.getAtlas("btnatlas"));
        // The atlas is cached now, so the second assignment completes at once, with no frames run,
        // and the count reaches 2.
        btn.source = "uitest/btnatlas.btn_ok";
        Assert.Equal(2, completes);
        Assert.Equal("btn_ok", btn._btnImg.sprite.name);

        // Removes the cached atlas and the written files so later tests, and any rerun, start
        // again with the uncached state.
        SandyThemeManager.removeAtlas("btnatlas");
        System.IO.Directory.Delete(dir, true);
        Object.Destroy(clearCam);
    }

    [Fact]
    public void Button_click_dispatches_onClickEvent_and_setEnabled_false_stops_clicks_and_greys_it()
    {
        // The button covers x 50 to 150 and y 80 to 120, so (110, 95) lands inside it.
        SandyButton btn = button("btn", canvas.transform, 100, 100);
        int clicks = 0;
        btn.addEventListener(SandyEventEnum.onClickEvent, e => clicks++);
        btn.label = "OK";
        Assert.Equal("OK", btn.transform.Find("Label").GetComponent<Text>().text);
        Assert.True(click(110, 95));
        Assert.Equal(1, clicks);

        // Saved so the test can check that re-enabling restores this exact material and not just
        // some non-grey one.
        Material normal = btn._btnImg.material;
        btn.setEnabled(false);
        // Once disabled, no object on the path takes the pointer-down, so click stops at its first
        // step and the listener is not called.
        Assert.False(click(110, 95));
        Assert.Equal(1, clicks);
        // Disabling swaps in the shared grey material from UIMaterialManager; Assert.Same needs
        // the same instance, not an equal copy.
        Assert.Same(UIMaterialManager.instance.getMaterialUIGray(), btn._btnImg.material);
        btn.setEnabled(true);
        Assert.Same(normal, btn._btnImg.material);
        Assert.True(click(110, 95));
        Assert.Equal(2, clicks);
    }

    [Fact]
    public void Button_press_shrinks_release_restores_and_holding_repeats_from_the_10th_frame()
    {
        SandyButton btn = button("btn", canvas.transform, 100, 100);
        // Repeat events are only sent while this flag is set.
        btn.continueMouseDownBool = true;
        int repeats = 0;
        btn.addEventListener(SandyEventEnum.continueMouseDownEvent, e => repeats++);
        btn.addEventListener(SandyEventEnum.onClickEvent, e => { });
        // Only the down event is sent, so the button stays pressed across the frames below until
        // the up at the end.
        send(100, 100, ExecuteEvents.pointerDownHandler);
        Assert.Equal(new Vector3(0.9f, 0.9f, 1), btn.transform.localScale);
        // Nine held frames give no repeat. Three more give three, so the test expects repeats from
        // the tenth held frame on, one per frame: frames 10, 11 and 12.
        frames(9);
        Assert.Equal(0, repeats);
        frames(3);
        Assert.Equal(3, repeats);
        // Releasing restores the scale, and the three later frames add no repeats because the hold
        // has ended.
        send(100, 100, ExecuteEvents.pointerUpHandler);
        Assert.Equal(Vector3.one, btn.transform.localScale);
        frames(3);
        Assert.Equal(3, repeats);
    }

    [Fact]
    public void Button_setSelected_shows_the_pressed_look_and_saveState_flattens_it_until_recoverState()
    {
        SandyButton btn = button("btn", canvas.transform, 100, 100);
        Button b = btn._button;
        // ColorBlock is a struct, so the edited copy has to be assigned back to Button.colors
        // before it takes effect.
        ColorBlock colors = b.colors;
        colors.pressedColor = Color.red;
        b.colors = colors;
        // Selecting puts the block's pressedColor on the image, so red here proves the selected
        // look comes from the Button's colours.
        btn.setSelected(true);
        Assert.Equal(Color.red, btn._btnImg.color);
        btn.setSelected(false);
        Assert.Equal(colors.normalColor, btn._btnImg.color);

        // saveState copies normalColor into pressedColor, so a press no longer shows a different
        // colour. recoverState brings back the red saved by this call.
        btn.saveState();
        Assert.Equal(colors.normalColor, b.colors.pressedColor);
        btn.recoverState();
        Assert.Equal(Color.red, b.colors.pressedColor);
    }

    /// <summary>
    /// A cell as SandyAccordionCell expects it: a header SandyButton named "Button" with Text and
    /// Image children, and a "Content" block 60 below. The block's flexibleHeight of 80 is the
    /// height the test later expects as preferredHeight once the cell is expanded.
    /// </summary>
    static SandyAccordionCell cell(Transform parent, string name, float y)
    {
        GameObject go = ui(name, parent, 100, y, 200, 40);
        SandyButton header = button("Button", go.transform, 100, y);
        ui("Text", header.transform, 100, y, 0, 0).AddComponent<Text>();
        ui("Image", header.transform, 100, y, 0, 0);
        ui("Content", go.transform, 100, y - 60, 200, 80).AddComponent<LayoutElement>().flexibleHeight = 80;
        return go.AddComponent<SandyAccordionCell>();
    }

    [Fact]
    public void Accordion_header_click_toggles_its_content_and_isTogether_collapses_the_others()
    {
        // The accordion is added after both cells exist, so it finds them as children. Cell a's
        // header is at y 700 and b's at 500, which are the points clicked below.
        GameObject root = ui("acc", canvas.transform, 100, 500, 200, 400);
        SandyAccordionCell a = cell(root.transform, "a", 700);
        SandyAccordionCell b = cell(root.transform, "b", 500);
        SandyAccordion acc = root.AddComponent<SandyAccordion>();
        List<string> events = new List<string>();
        acc.addEventListener(SandyEventEnum.accordionEvent, e => events.Add("open" + e.data));
        acc.addEventListener(SandyEventEnum.accordionShrinkEvent, e => events.Add("shrink" + e.data));
        // Labels are comma-separated and go to the cells in child order, so b, the second cell,
        // gets "second".
        acc.setLabels("first,second");
        Assert.Equal("second", b.title.text);

        // The first click opens a; its Content turns active and its preferredHeight becomes the 80
        // given in cell.
        Assert.True(click(100, 700));
        Assert.True(a.transform.Find("Content").gameObject.activeSelf);
        Assert.Equal(80f, a.transform.Find("Content").GetComponent<LayoutElement>().preferredHeight);
        // isTogether is on by default, so opening b collapses a. Events carry the cell index:
        // open0, then shrink0 for a, then open1.
        Assert.True(click(100, 500));
        Assert.False(a.transform.Find("Content").gameObject.activeSelf);
        Assert.True(b.isExpand);
        Assert.Equal(new[] { "open0", "shrink0", "open1" }, events);

        // With isTogether off, cells open and close on their own: expanding a leaves b open, and
        // clicking b closes only b.
        acc.isTogether = false;
        acc.setExpand(0, true);
        Assert.True(a.isExpand && b.isExpand);
        Assert.True(click(100, 500));
        Assert.False(b.isExpand);
        Assert.True(a.isExpand);
    }

    [Fact]
    public void Barrage_addMsg_plays_on_a_free_slot_which_frees_itself_at_the_end_of_its_row()
    {
        // The area is 400 wide, which is the x at which a message starts its row.
        GameObject area = ui("barrage", canvas.transform, 0, 0, 400, 200);
        GameObject content = ui("Content", area.transform, 0, 0, 400, 200);
        content.AddComponent<SandyPanel>();
        // Four slots, each with an item and a Text. The barrage is added after them, so
        // getMaxItemCount sees 4.
        for (int i = 0; i < 4; i++)
            ui("slot" + i, content.transform, 0, 0, 0, 0).AddComponent<SandyBarrageTextItem>().gameObject.AddComponent<Text>();
        SandyBarrageTextArea barrage = area.AddComponent<SandyBarrageTextArea>();
        Assert.Equal(4, barrage.getMaxItemCount());

        barrage.addMsg("hello");
        SandyBarrageTextItem playing = content.GetComponentsInChildren<SandyBarrageTextItem>()[0];
        Assert.Equal("hello", playing.GetComponent<Text>().text);
        RectTransform slot = playing.parentItemRender.rectTransform;
        // The slot starts at the right edge, x 400, on its row's y, and moves left as frames run.
        Assert.Equal(new Vector2(400, playing.posYInContent), slot.anchoredPosition);
        frames(30);
        Assert.True(slot.anchoredPosition.x < 400);
        Assert.True(slot.gameObject.activeSelf);
        // After 180 frames in all the slot has left its row and deactivated itself, so it is free
        // again.
        frames(5 * 30);
        Assert.False(slot.gameObject.activeSelf);

        // A message beyond the free slots waits and plays when a slot frees.
        for (int i = 0; i < 5; i++)
            barrage.addMsg("m" + i);
        // Five messages for four slots: the fifth waits, and after 180 frames it is the only one
        // left on screen. GetComponentsInChildren skips inactive objects, so Single sees only its
        // Text.
        frames(6 * 30);
        Assert.Equal("m4", Assert.Single(content.GetComponentsInChildren<Text>()).text);
    }

    [Fact]
    public void ClickUI_after_startLoad_shows_the_ripple_at_the_pointer_until_it_has_played()
    {
        GameObject panel = ui("clickUI", canvas.transform, 0, 0, 640, 1136);
        panel.AddComponent<SandyPanel>();
        GameObject ripple = ui("ripple", panel.transform, 0, 0, 50, 50);
        ripple.AddComponent<Image>();
        SandyMotion motion = ripple.AddComponent<SandyMotion>();
        // Two sprites at 10 fps: the ripple is still showing after four frames and has finished,
        // hiding itself, by eight.
        motion.frames = new[] { Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero), Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero) };
        motion.fps = 10;
        ripple.SetActive(false);
        SandyClickUI click = panel.AddComponent<SandyClickUI>();
        // SandyClickUI stores itself in a static instance when added; the test clears it at the
        // end so later tests do not see this one.
        Assert.Same(click, SandyClickUI.instance);

        // startLoad lifts the panel's canvas to sorting order 30000, so the ripple draws above the
        // other UI.
        click.startLoad();
        Assert.Equal(30000, panel.GetComponent<Canvas>().sortingOrder);
        PlayerHost.mousePosition = new Vector3(120, 340, 0);
        // showClick places the ripple at PlayerHost.mousePosition and activates it.
        click.showClick();
        Assert.True(ripple.activeSelf);
        Assert.Equal(new Vector3(120, 340, 0), ripple.transform.position);
        frames(4);
        Assert.True(ripple.activeSelf);
        frames(4);
        Assert.False(ripple.activeSelf);
        SandyClickUI.instance = null;
    }

    /// <summary>
    /// A bare popup with its own SandyPanel, used to test top-window ordering apart from the
    /// manager.
    /// </summary>
    SandyPopupwin popwin(bool top)
    {
        GameObject go = ui("popwin", canvas.transform, 0, 0, 10, 10);
        go.AddComponent<SandyPanel>();
        SandyPopupwin win = go.AddComponent<SandyPopupwin>();
        win.isTop = top;
        return win;
    }

    [Fact]
    public void PopwinSort_orders_popups_confirm_windows_top_windows_model_and_drag_containers()
    {
        // Clears the sorter's running counters so the top-window orders below start from their
        // base.
        SandyPopwinSort.reset();
        SandyPopupwinManager mgr = SandyPopupwinManager.Instance();
        // Relative to what is open already: other tests may leave popups.
        int max = mgr.getMaxOrderOpenPopwin();
        SandyPopupwin c0 = mgr.getMaxConfirmPopId();
        // With no confirm window open, the base is the default sortOrder of a new
        // SandyConfirmWinData.
        int confirmMax = c0 == null ? new SandyConfirmWinData().sortOrder : c0.sortingOrder;
        List<SandyPopupwinData> opened = new List<SandyPopupwinData>();
        // Kind 0 opens a plain popup and kind 2 a confirm window, all from the same prefab sign.
        foreach (int kind in new[] { 0, 0, 2, 2 })
        {
            SandyPopupwinData d = kind == 2 ? new SandyConfirmWinData() : new SandyPopupwinData();
            d.popSign = "popwin/sh/confirmPopwin";
            mgr.openPopupwin(d);
            opened.Add(d);
        }
        // Each plain popup goes 100 above the highest one, so two of them add 200. The two confirm
        // windows add 200 on their own scale.
        Assert.Equal(max + 200, mgr.getMaxOrderOpenPopwin());
        SandyPopupwin confirm = mgr.getMaxConfirmPopId();
        Assert.Equal(confirmMax + 200, confirm.sortingOrder);
        // Closing the second plain popup, the highest, drops the maximum back to the first one's
        // order.
        mgr.closePopwinByPopId(opened[1].popId);
        Assert.Equal(max + 100, mgr.getMaxOrderOpenPopwin());

        SandyPopupwin top1 = popwin(true), top2 = popwin(true);
        SandyPopwinSort.sort(top1);
        SandyPopwinSort.sort(top2);
        // Top windows have their own base of 5000 and step by 100 for each one sorted.
        Assert.Equal(5000, top1.sortingOrder);
        Assert.Equal(5100, top2.sortingOrder);
        SandyPanel model = ui("model", canvas.transform, 0, 0, 10, 10).AddComponent<SandyPanel>();
        SandyPopwinSort.sortModelContianer(model, confirm.GetComponent<SandyPanel>());
        // A model container goes one below the panel it belongs to, and passing 0 sets its order
        // to 0.
        Assert.Equal(confirm.sortingOrder - 1, model.sortingOrder);
        SandyPopwinSort.sortModelContianer(model, 0);
        Assert.Equal(0, model.sortingOrder);
        GameObject drag = ui("drag", canvas.transform, 0, 0, 10, 10);
        drag.AddComponent<SandyPanel>();
        SandyPopwinSort.sortDragDropContainer(drag);
        // A drag container goes one step above the highest open popup: max + 100 + 100.
        Assert.Equal(max + 200, drag.GetComponent<SandyPanel>().sortingOrder);

        foreach (SandyPopupwinData d in opened) mgr.closePopwinByPopId(d.popId);
        SandyPopwinSort.reset();
    }

    [Fact]
    public void Confirm_window_shows_its_data_and_its_buttons_call_back_closing_when_the_callback_says_so()
    {
        object got = null;
        int noCalls = 0;
        SandyConfirmWinData d = new SandyConfirmWinData();
        // The text shown in txtInfo; okBtnArgs is what the OK callback receives.
        d.info = "Download 3 MB?";
        d.okBtn_label = "Yes";
        d.okBtnArgs = "pkg";
        // A callback's return value decides whether the window closes: OK returns true, and the
        // other button returns false so the window stays.
        d.okBtnClickCall = o => { got = o; return true; };
        d.noBtnClickCall = o => { noCalls++; return false; };
        new RalreLinMonoBehaviour().openConfirm(d);
        // openConfirm gives the data a popId above zero and opens the window that keeps it as
        // popData.
        Assert.True(d.popId > 0);
        SandyPopupwin win = SandyPopupwinManager.Instance().getMaxConfirmPopId();
        Assert.Same(d, win.popData);
        Assert.Equal("Download 3 MB?", win.transform.Find("txtInfo").GetComponent<Text>().text);
        Assert.Equal("Yes", win.transform.Find("btnOK").GetComponent<SandyButton>().label);
        // The window is moved to a known point so its buttons lie at fixed screen offsets for the
        // clicks below.
        win.transform.position = new Vector3(320, 568, 0);

        // Raycasting starts from the window's own object, so the popup has to carry its own
        // GraphicRaycaster.
        Assert.True(click(210, 468, win.gameObject));
        Assert.Equal(1, noCalls);
        // Because the callback returned false, the same window is still the top confirm window.
        Assert.Same(win, SandyPopupwinManager.Instance().getMaxConfirmPopId());
        Assert.True(click(430, 468, win.gameObject));
        Assert.Equal("pkg", got);
        // The OK callback got "pkg" and returned true, so the window closed. The frame below lets
        // its destruction finish.
        Assert.NotSame(win, SandyPopupwinManager.Instance().getMaxConfirmPopId());
        frames(1);
    }

    /// <summary>
    /// Runs the click handler on this object directly, with no raycast and no down or up, for
    /// controls whose screen position the test does not set.
    /// </summary>
    static void press(Transform t)
    {
        ExecuteEvents.Execute(t.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void Repair_dialog_opens_and_switches_its_tabs_with_the_login_atlas_sprites_and_no_error()
    {
        // What GameMain does before the dialog exists.
        SandyLang.Init();
        StringSplitter.init();
        ResManager.init();
        GameObject clearCam = new GameObject("GameClearColorCamera");
        clearCam.AddComponent<Camera>();
        SandyCore.instance.initAll();
        // The dialog's own errors: the atlas load's log and the buttons' exceptions (other tests may leave objects that log).
        List<string> errors = new List<string>();
        // Collects only errors tied to this dialog, so objects logging from other tests cannot
        // fail it.
        Application.LogCallback log = (text, stack, type) =>
        {
            if ((type == LogType.Error || type == LogType.Exception) && (text.Contains("mainloginatlas") || stack.Contains("SandyButton")))
                errors.Add(text);
        };
        Application.logMessageReceived += log;
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("gui/scene/gameuipanel"));
        // The frame lets the new panel's Start run before show is called.
        frames(1);
        try
        {
            Transform win2 = go.transform.Find("confirmWin2");
            go.GetComponent<GameuiPanel>().show();
            press(go.transform.Find("btnXF"));
            // Three frames let the login atlas load before the tab sprites are checked.
            frames(3);
            Assert.True(win2.gameObject.activeSelf);
            Assert.Equal("denglu-002", win2.Find("net").GetComponent<Image>().sprite.name);
            Assert.Equal("denglu-001", win2.Find("xf").GetComponent<Image>().sprite.name);
            // Pressing the net tab swaps both tab images to their other sprites.
            press(win2.Find("net"));
            Assert.Equal("denglu-004", win2.Find("net").GetComponent<Image>().sprite.name);
            Assert.Equal("denglu-003", win2.Find("xf").GetComponent<Image>().sprite.name);
            Assert.Empty(errors);
        }
        finally
        {
            // Always unhooked and cleaned up, even after a failed assertion, so later tests
            // neither gain a log handler nor inherit the atlas.
            Application.logMessageReceived -= log;
            Object.Destroy(go);
            Object.Destroy(clearCam);
            SandyThemeManager.removeAtlas("mainloginatlas");
        }
    }

    [Fact]
    public void A_logged_error_opens_the_error_popup_with_its_text_and_stack_and_its_button_closes_it()
    {
        // The editor counts as a Windows player here (ToolUtils.isWinPlayer), and on it WriteLog keeps no log lines for later.
        SandyPopupwinManager.Instance().initCont();
        // initCont creates the popwinContainer, which new popups, the error popup among them, are
        // parented to.
        Transform popups = GameObject.Find("popwinContainer").transform;
        WriteLog.registerLogCallback();
        try
        {
            Debug.LogError("error for the popup");
        }
        finally
        {
            // Unregistered straight after the one error, in finally, so later logged errors do not
            // open popups.
            WriteLog.unRegisterLogCallback();
        }
        // The error popup is the newest popup, so it is the container's last child.
        GameErrorPopwin win = popups.GetChild(popups.childCount - 1).GetComponent<GameErrorPopwin>();
        string shown = win.transform.Find("txtInfo").GetComponent<Text>().text;
        // The text is the message, a newline, then the stack trace, which contains this test
        // method's name.
        Assert.StartsWith("error for the popup\n", shown);
        Assert.Contains(nameof(A_logged_error_opens_the_error_popup_with_its_text_and_stack_and_its_button_closes_it), shown);
        press(win.transform.Find("btnClose"));
        frames(1);
        // After one frame the window is either destroyed, which Unity's == null check reports, or
        // inactive.
        Assert.True(win == null || !win.gameObject.activeSelf);
    }

    [Fact]
    public void UIPolygon_is_hit_through_the_GraphicRaycaster_only_inside_its_collider()
    {
        Camera cam = new GameObject("uiCam").AddComponent<Camera>();
        cam.orthographic = true;
        // Half the screen height as orthographic size, with the camera centred on the screen,
        // makes one world unit one pixel, so screen and world coordinates match.
        cam.orthographicSize = Screen.height / 2f;
        cam.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10);
        Canvas c = canvas.GetComponent<Canvas>();
        c.renderMode = RenderMode.ScreenSpaceCamera;
        c.worldCamera = cam;
        // The object covers x and y from 200 to 400.
        GameObject go = ui("poly", canvas.transform, 300, 300, 200, 200);
        go.AddComponent<UIPolygon>();
        // A triangle in local coordinates with its long edge on x + y = 0. Screen (280, 280) is
        // local (-20, -20), which is inside. Screen (380, 380) is local (80, 80), which is inside
        // the rectangle but outside the triangle.
        go.GetComponent<PolygonCollider2D>().points = new[] { new Vector2(-100, -100), new Vector2(100, -100), new Vector2(-100, 100) };
        // EventTrigger handles pointer events, so the failed click below shows that the raycast
        // skipped the object, not that it had no handler.
        go.AddComponent<EventTrigger>();

        List<RaycastResult> hits = new List<RaycastResult>();
        canvas.GetComponent<GraphicRaycaster>().Raycast(pointer(280, 280), hits);
        Assert.Single(hits);
        Assert.Same(go, hits[0].gameObject);
        hits.Clear();
        canvas.GetComponent<GraphicRaycaster>().Raycast(pointer(380, 380), hits);
        Assert.Empty(hits);
        Assert.False(click(380, 380));
        Object.Destroy(cam.gameObject);
    }

    [Fact]
    public void IPointerOverUI_answers_through_one_canvas_and_through_EventSystem_RaycastAll()
    {
        // The image covers x and y from 150 to 250.
        ui("img", canvas.transform, 200, 200, 100, 100).AddComponent<Image>();
        IPointerOverUI over = new IPointerOverUI();
        // (230, 170) is inside the image. (300, 170) is past its right edge.
        Assert.True(over.IsPointerOverUIObjectS(canvas.GetComponent<Canvas>(), new Vector2(230, 170)));
        Assert.False(over.IsPointerOverUIObjectS(canvas.GetComponent<Canvas>(), new Vector2(300, 170)));
        // The second check reads PlayerHost.mousePosition: y 240 is inside and y 260 is above the
        // top edge at 250.
        PlayerHost.mousePosition = new Vector3(180, 240, 0);
        Assert.True(over.IsPointerOverUIObjectA());
        PlayerHost.mousePosition = new Vector3(180, 260, 0);
        Assert.False(over.IsPointerOverUIObjectA());
    }

    [Fact]
    public void GameVideoPlayer_plays_through_SandyVideo_into_its_SandyImage()
    {
        GameObject panel = (GameObject)Object.Instantiate(Resources.Load("gui/scene/videopanel"));
        GameVideoPlayer player = panel.GetComponent<GameVideoPlayer>();
        Assert.NotNull(player.player);
        int completes = 0;
        player.player.addEventListener(SandyEventEnum.onCompleteEvent, e => completes++);
        player.player.play("file:///movie/intro.mp4");
        UnityEngine.Video.VideoPlayer vp = player.player.GetComponent<UnityEngine.Video.VideoPlayer>();
        Assert.True(vp.isPlaying);
        Assert.Equal("file:///movie/intro.mp4", vp.url);
        Assert.NotNull(vp.targetTexture);
        // The video draws into a render texture, and the panel's backBg shows that same texture
        // instance.
        Assert.Same(vp.targetTexture, player.backBg.texture.texture);
        player.player.stop();
        Assert.False(vp.isPlaying);
        // Stopping counts as completion, so onCompleteEvent fires once.
        Assert.Equal(1, completes);
        Object.Destroy(panel);
    }

    [Fact]
    public void Petals_fall_in_waves_of_tweened_flowerCells_and_a_landed_petal_is_reused()
    {
        int w = Screen.width, h = Screen.height;
        // Fixes the screen size that the petal layout is measured against; the old size is
        // restored at the end.
        Screen.SetResolution(640, 1136, false);
        GameObject layer = ui("petals", canvas.transform, 0, 0, 640, 1136);
        GameObject petal = ui("petal", layer.transform, 0, 0, 20, 20);
        petal.AddComponent<Image>();
        // The tween is disabled until flowerCell starts a fall.
        petal.AddComponent<TweenRectTransform>().enabled = false;
        flowerCell first = petal.AddComponent<flowerCell>();
        // The first petal is both the template and the first petal in the pool.
        layer.AddComponent<flowersManager>().modleRes = first;
        frames(1);
        // 640 x 1136 in 100 squares gives 7 columns; each wave leaves the first out.
        Assert.Equal(6, layer.transform.childCount);
        Assert.True(first.isMove);
        frames(1);
        // One frame into its fall the petal has moved down.
        Assert.True(first.pos.anchoredPosition3D.y < 20);
        float landed = 0;
        EventDelegate.Add(first.tween.onFinished, () => landed = first.pos.anchoredPosition3D.y);
        // Waits, for at most 200 frames, until the tween reports landing. landed stays 0 until
        // then and acts as the loop's flag.
        for (int n = 0; landed == 0 && n < 200; n++) frames(1);
        Assert.Equal(-1176f, landed);
        // The next wave (at most 0.5 s on) takes the first idle petal of the pool again.
        frames(16);
        Assert.True(first.isMove);
        Assert.True(first.pos.anchoredPosition3D.y > -1176f);
        Screen.SetResolution(w, h, false);
    }

    [Fact]
    public void Test_ugui_click_switches_the_role_material_effect_of_its_target()
    {
        GameObject role = new GameObject("role");
        MeshRenderer renderer = role.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
        role.AddComponent<SandyRoleMaterial>();
        GameObject go = ui("test", canvas.transform, 300, 300, 100, 100);
        go.AddComponent<Image>();
        SandyTest_ugui test = go.AddComponent<SandyTest_ugui>();
        test.testTarget = role;
        test.testSelectID = SandyRoleEffectEnum.Effect_BlinnPhong;
        frames(1);
        // Before any click the effect vector's x component is 0.
        Assert.Equal(0f, renderer.sharedMaterials[0].GetVector("_FunctionVector").x);
        Assert.True(click(300, 300));
        // The click applies the selected effect to the target's material, which sets x to 1;
        // Default sets it back to 0.
        Assert.Equal(1f, renderer.sharedMaterials[0].GetVector("_FunctionVector").x);
        test.testSelectID = SandyRoleEffectEnum.Effect_Default;
        Assert.True(click(300, 300));
        Assert.Equal(0f, renderer.sharedMaterials[0].GetVector("_FunctionVector").x);
        Object.Destroy(role);
    }

    [Fact]
    public void ProgressBar_tweens_to_its_value_frame_by_frame_reporting_each_step_and_stopTween_holds_it()
    {
        GameObject go = ui("bar", canvas.transform, 0, 0, 300, 20);
        go.AddComponent<Slider>();
        SandyProgressBar bar = go.AddComponent<SandyProgressBar>();
        List<float> steps = new List<float>();
        bar.addEventListener(SandyEventEnum.onProgressEvent, e => steps.Add((float)e.data));
        bar.value = 1.5f;
        // Values above 1 are clamped on the Slider.
        Assert.Equal(1f, go.GetComponent<Slider>().value);
        bar.value = 0.2f;
        // Tweens from 0.2 to 0.8 over 0.5 seconds. Sixteen frames reach 0.8 to three decimals,
        // with a progress event each frame.
        bar.tweenToVal(0.8f, 0.5f);
        frames(16);
        Assert.Equal(0.8f, bar.value, 3);
        Assert.True(steps.Count >= 15 && steps[3] > 0.2f && steps[3] < 0.8f);
        bar.tweenToVal(0f, 1f);
        frames(3);
        // Stopping partway keeps the value where it was; frames run afterwards leave it unchanged.
        bar.stopTween();
        float held = bar.value;
        frames(3);
        Assert.Equal(held, bar.value);
        Assert.True(held > 0f && held < 0.8f);
    }

    [Fact]
    public void CheckGroup_keeps_one_box_selected_and_each_change_reports_the_state()
    {
        GameObject group = ui("cg", canvas.transform, 0, 0, 300, 100);
        group.AddComponent<SandyCheckGroup>();
        SandyCheckBox[] boxes = new SandyCheckBox[3];
        List<string> changes = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            // Boxes at x 50, 150 and 250, each 80 by 40, so (150, 40) lands inside box 1, which
            // covers x 110 to 190 and y 30 to 70.
            GameObject b = ui("cb" + i, group.transform, 50 + 100 * i, 50, 80, 40);
            b.AddComponent<Image>();
            ui("Label", b.transform, 50 + 100 * i, 50, 0, 0).AddComponent<Text>();
            boxes[i] = b.AddComponent<SandyCheckBox>();
            // A copy for the lambda: a for loop shares one i, so without n every listener would
            // report 3.
            int n = i;
            boxes[i].addEventListener(SandyEventEnum.onChangeEvent, e => changes.Add(n + ":" + e.data));
        }
        boxes[1].label = "line 2";
        Assert.Equal("line 2", boxes[1].transform.Find("Label").GetComponent<Text>().text);
        // Setting selected directly also reports a change, "0:True".
        boxes[0].selected = true;
        Assert.True(click(150, 40));
        // The first click selects box 1, which deselects box 0 first. The second click on the box
        // already selected changes nothing, so exactly one box stays selected and no events are
        // added.
        Assert.True(click(150, 40));
        Assert.False(boxes[0].selected);
        Assert.True(boxes[1].selected);
        Assert.Equal(new[] { "0:True", "0:False", "1:True" }, changes);
    }
}

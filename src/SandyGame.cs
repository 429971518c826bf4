/*
 * Acts as the game's root behaviour: it registers itself as SandyCore.game, pumps the loading,
 * input, UI, resource and version managers every frame, and turns raw touches into app events. A
 * one-finger drag becomes a touchMoveEvent carrying a direction and the movement since the last
 * event. With two fingers down, a twoTouchMoveEvent carrying both positions, directions and
 * movements is sent each frame. Application pause and focus changes collapse into one
 * ApplicationPause or ApplicationFocus event per transition, and quitting shuts down sockets,
 * threads and Lua once.
 */
using UnityEngine;

public class SandyGame : SandyBaseLua
{

    private Vector3 touchStartPos = Vector3.zero;
    private Vector3 touchEndPos = Vector3.zero;

    private Vector3 touch1StartPos = Vector3.zero;
    private Vector3 touch1EndPos = Vector3.zero;
    private Vector3 touch2StartPos = Vector3.zero;
    private Vector3 touch2EndPos = Vector3.zero;

    private SandyInputManager.Dir dir;

    private Vector2 slideDirection;
    private float disx;
    private float disy;


    /// <summary>
    /// Gates both one- and two-finger move events; it starts false, so no touch event is sent until
    /// something sets it.
    /// </summary>
    public static bool touchEnabled = false;
    bool sendEvtBool;
    bool send1EvtBool;
    bool send2EvtBool;
    public static bool quited;
    public static bool isPause;
    public virtual void Awake()
    {
        // A second instance only logs the error; it still replaces the registered game.
        if (SandyCore.game != null)
        {
            SandyGame.LogError("SandyGame inited");
        }
        SandyCore.game = this;
        forceSign = true;

    }

    public virtual void Start()
    {
        // started guards against a second Start, so the startup hooks run once.
        if (started)
        {
            return;
        }
        started = true;
        startMono();

        changeServer();
        initAtlas();
    }

    /// <summary>
    /// Empty hook for subclasses to override; Start calls it before initAtlas.
    /// </summary>
    public virtual void changeServer()
    {

    }

    public virtual void Update()
    {
        AssetBundleLoadQueue.Update();
        ImageLoadQueue.Update();
        SandyInputManager.onFrame();
        GC.startCheck();
        SandyMonoBehCache.Update();

        SandyPopupwinManager.Instance().Update();
        ResManager.resUpdate();
        UGUIstatistics.Update();
        SandyCompRenderQueue.Update();
        ProfilerPanel.UpdateFps();
        UpdateVerControl.Update();

        // Two-finger handling runs first; each method checks touchCount itself, so at most one of
        // them does work in a frame.
        twoFingerTouchUpdate();
        oneFingerTouchUpdate();

    }

    private void oneFingerTouchUpdate()
    {
        //单点触摸， 水平上下移动  
        if (Input.touchCount == 1)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                touchEndPos = Vector3.zero;
                touchStartPos = Input.GetTouch(0).position;
                sendEvtBool = true;
                trace("xyz oneFingerTouchUpdate touch 0 began", touchStartPos, touchEndPos, sendEvtBool);
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                touchEndPos = Input.GetTouch(0).position;
                sendEvtBool = false;
                trace("xyz oneFingerTouchUpdate touch 0 ended", touchStartPos, touchEndPos, sendEvtBool);
            }
        }

        // sendEvtBool stays true from Began until Ended, so events keep coming every frame while
        // the finger is down and moving.
        if (Input.touchCount == 1 && sendEvtBool && touchEnabled)
        {
            //判断每一次触摸   

            touchEndPos = Input.mousePosition;

            // Movement of 0.1 or less on every axis is not sent and the start is not advanced, so
            // slow drift builds up until it passes the threshold.
            if (Mathf.Abs(touchEndPos.x - touchStartPos.x) <= 0.1f && Mathf.Abs(touchEndPos.y - touchStartPos.y) <= 0.1f
                && Mathf.Abs(touchEndPos.z - touchStartPos.z) <= 0.1f)
            {
                return;
            }

            slideDirection = touchEndPos - touchStartPos;
            disx = slideDirection.x;
            disy = slideDirection.y;

            // Quadrant test on the slide: Right when |y| < x, Left when |y| < -x, Top when y >
            // |x|, otherwise Bottom. For (10, 3) it is Right and for (3, -10) Bottom; exact
            // diagonals such as (5, 5) also fall to Bottom because every test is strict.
            if (disy < disx && disy > -disx)
            {
                dir = SandyInputManager.Dir.Right;
            }
            else if (disy > disx && disy < -disx)
            {
                dir = SandyInputManager.Dir.Left;
            }
            else if (disy > disx && disy > -disx)
            {
                dir = SandyInputManager.Dir.Top;
            }
            else
            {
                dir = SandyInputManager.Dir.Bottom;
            }
            trace("--- touchmove", dir);

            SandyEvent evt = new SandyEvent(SandyEventEnum.touchMoveEvent, null, null);
            evt.data = (int)dir;
            evt.data2 = slideDirection;

            trace("xyz oneFingerTouchUpdate touch 0 send", touchStartPos, touchEndPos);
            sendAppEvent(evt);

            // Moving the start to the end makes each event carry only the movement since the
            // previous event, not since the touch began.
            touchStartPos = touchEndPos;
        }

        return;
    }


    private void twoFingerTouchUpdate()
    {
        if (Input.touchCount == 2)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                touch1EndPos = Vector3.zero;
                touch1StartPos = Input.GetTouch(0).position;
                send1EvtBool = true;
                trace("xyz twoFingerTouchUpdate touch 0 began", touch1StartPos, touch1EndPos, send1EvtBool);
            }

            // Touch 0 is re-armed on Moved as well as Began; touch 1 only on Began.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                send1EvtBool = true;
                trace("xyz twoFingerTouchUpdate touch 0 Moved", touch1StartPos, touch1EndPos, send1EvtBool);
            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                touch1EndPos = Input.GetTouch(0).position;
                send1EvtBool = false;
                trace("xyz twoFingerTouchUpdate touch 0 ended", touch1StartPos, touch1EndPos, send1EvtBool);
            }

            //sec touch
            if (Input.GetTouch(1).phase == TouchPhase.Began)
            {
                touch2EndPos = Vector3.zero;
                touch2StartPos = Input.GetTouch(1).position;
                send2EvtBool = true;
                trace("xyz twoFingerTouchUpdate touch 1 began", touch2StartPos, touch2EndPos, send2EvtBool);
            }

            if (Input.GetTouch(1).phase == TouchPhase.Ended)
            {
                touch2EndPos = Input.GetTouch(1).position;
                send2EvtBool = false;
                trace("xyz twoFingerTouchUpdate touch 1 ended", touch2StartPos, touch2EndPos, send2EvtBool);
            }
        }

        // The event is sent every frame two fingers are down, even when neither moved; a finger
        // that did not move keeps its 0 direction and zero slide.
        if (Input.touchCount == 2)
        {
            int t0Dir = 0;
            Vector2 t0SlideDir = new Vector2(0.0f, 0.0f);

            int t1Dir = 0;
            Vector2 t1SlideDir = new Vector2(0.0f, 0.0f);

            //two_touch0
            checkTwoTouchMoveSandyEvent(0, send1EvtBool, ref touch1StartPos, ref touch1EndPos, ref t0Dir, ref t0SlideDir);

            //two_touch1		
            checkTwoTouchMoveSandyEvent(1, send2EvtBool, ref touch2StartPos, ref touch2EndPos, ref t1Dir, ref t1SlideDir);

            //send
            sendTwoTouchMoveSandyEvent(t0Dir, t0SlideDir, t1Dir, t1SlideDir);
        }
    }

    /// <summary>
    /// Uses the same 0.1 deadzone and direction rules as the one-finger path, but reads the end
    /// point from that touch's own position. When the finger moved, it writes the direction and
    /// slide through the ref arguments and moves that finger's start forward.
    /// </summary>
    private bool checkTwoTouchMoveSandyEvent(int nTouch, bool bSend, ref Vector3 twoTouchStartPos, ref Vector3 twoTouchEndPos
        , ref int nDir, ref Vector2 vSlideDirection
    )
    {

        if (bSend && touchEnabled)
        {
            twoTouchEndPos = Input.GetTouch(nTouch).position;

            if (Mathf.Abs(twoTouchEndPos.x - twoTouchStartPos.x) <= 0.1f && Mathf.Abs(twoTouchEndPos.y - twoTouchStartPos.y) <= 0.1f
           && Mathf.Abs(twoTouchEndPos.z - twoTouchStartPos.z) <= 0.1f)
            {
                trace("xyz checkTwoTouchMoveSandyEvent ", nTouch, twoTouchStartPos, twoTouchEndPos);
                return false;
            }

            vSlideDirection = twoTouchEndPos - twoTouchStartPos;
            float disTwo0x = vSlideDirection.x;
            float disTwo0y = vSlideDirection.y;
            SandyInputManager.Dir dirTwo0;

            if (disTwo0y < disTwo0x && disTwo0y > -disTwo0x)
            {
                dirTwo0 = SandyInputManager.Dir.Right;
            }
            else if (disTwo0y > disTwo0x && disTwo0y < -disTwo0x)
            {
                dirTwo0 = SandyInputManager.Dir.Left;
            }
            else if (disTwo0y > disTwo0x && disTwo0y > -disTwo0x)
            {
                dirTwo0 = SandyInputManager.Dir.Top;
            }
            else
            {
                dirTwo0 = SandyInputManager.Dir.Bottom;
            }

            nDir = (int)dirTwo0;

            twoTouchStartPos = twoTouchEndPos;
            return true;
        }
        else
        {
            trace("xyz checkTwoTouchMoveSandyEvent not send ", nTouch, bSend, touchEnabled);
            return false;
        }
    }

    private void sendTwoTouchMoveSandyEvent(int nTouch0Dir, Vector2 vTouch0SlideDirection, int nTouch1Dir, Vector2 vTouch1SlideDirection)
    {
        SandyEvent evt = new SandyEvent(SandyEventEnum.twoTouchMoveEvent, null, null);

        // data, data2 and data3 hold touch 0's position, direction and slide; data4, data5 and
        // data6 hold the same for touch 1.
        evt.data = Input.GetTouch(0).position;
        evt.data2 = nTouch0Dir;
        evt.data3 = vTouch0SlideDirection;
        evt.data4 = Input.GetTouch(1).position;
        evt.data5 = nTouch1Dir;
        evt.data6 = vTouch1SlideDirection;

        trace("xyz sendTwoTouchMoveSandyEvent ",
            evt.data, evt.data2, evt.data3, evt.data4, evt.data5, evt.data6);
        sendAppEvent(evt);
    }

    void stageDown(SandyEvent evt)
    {
    }



    static void appQuit()
    {
        // quited makes shutdown run only once, even if appQuit is reached again.
        if (quited)
        {
            return;
        }

        quited = true;
        Debug.Log("---appQuit");

        UpdateVerControl.closeAll();
        SandySocketManager.closeAll();
        ThreadManager.Instance().close();

        if(LuaScriptMgr.Instance!=null){
            LuaScriptMgr.Instance.Destroy();
        }
        // The asset bundle cache is cleared at exit only on PC.
        if(ToolUtils.isPC())
        {
            Caching.CleanCache();
        }
    }

    public virtual void OnApplicationQuit()
    {
        appQuit();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        SandyDebug.Log("OnApplicationPause  ", pauseStatus);
        // Pause and focus loss both route to pauseTime, and the isPause guard keeps the paired
        // callbacks from sending the event twice.
        if (pauseStatus)
        {
            pauseTime();
        }
        else
        {
            resumeTime();
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        SandyDebug.Log("OnApplicationFocus  ",focusStatus);
        if(!focusStatus)
        {
            pauseTime();
        }
        else
        {
            resumeTime();
        }
    }

    public void pauseTime() {
        
        // Returns early when already paused, so only the first of pause and focus loss sends
        // ApplicationPause.
        if(isPause==true){
            return ;
        }
        isPause=true;
        trace("pauseTime");
        sendAppEvent(SandyEventEnum.ApplicationPause);
    }

    public void resumeTime() {
        // Likewise, only the first resume or focus gain after a pause sends ApplicationFocus.
        if(isPause==false){
            return ;
        }
        isPause=false;
        trace("resumeTime");
        sendAppEvent(SandyEventEnum.ApplicationFocus);
    }
    protected void initAtlas()
    {
    }
}

/*
 * Drives the loading screen: the progress bar and its text, a version label, a panel for choosing
 * one of up to three CDN lines, and a carousel of background pictures. Start finds the child
 * widgets by name and wires their listeners, so the other methods rely on it having run. Checking
 * a line box stores that index and switches the Loading domain to the matching CDN entry. The
 * carousel state is held in static fields of GameLoading and is shared with the timer that
 * advances the PageView: the picture index, the interval handle and the texture cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UILoading : SandyMonoBehaviour
{

    private SandyImage m_bg;   //背景图
    private SandyImage m_bg2;   //白色背景
    private SandyImage loading_line;  //loading线
    /// <summary>
    /// Dot textures for the carousel indicator, loaded on first use by
    /// updateCurrentCircleDotHandler.
    /// </summary>
    Texture texDefaultCircleDot;
    Texture texSelectedCircleDot;
    /// <summary>
    /// Keyed by dot number as a string; updateCurrentCircleDotHandler reads keys "1" to "6", so all
    /// six must be present before it runs or the lookup throws.
    /// </summary>
    Dictionary<string, SandyImage> circle_dot_caches = new Dictionary<string, SandyImage>();
   
    private SandyTextArea m_TextArea;   //公告容器
    private SandyText m_txtProgress;   //进度文本
    private SandyProgressBar m_progressBar;  //进度条
    public SandyButton m_btnXianLu;  //备用线路
    private SandyPanel m_panelXianLu;
    private SandyButton m_btnClose;
    private SandyButton m_btnLeft;
    private SandyButton m_btnRight;

    private SandyCheckGroup m_SandyCheckGroup;
    private SandyCheckBox m_SandyCheckBox1;
    private SandyCheckBox m_SandyCheckBox2;
    private SandyCheckBox m_SandyCheckBox3;
    private SandyText m_txtDownLoad;
    private SandyText m_txtCurBanBen;

    /// <summary>
    /// Stays -1 until a line is chosen; RefreshXianLuPanel treats any value below 1 as the first
    /// line.
    /// </summary>
    private int m_selectIndex = -1;

    private PageView pageView;           //幻灯片

    public virtual void Start()
    {
        // Returns early once started is set, so widgets and listeners are wired only once.
        if (started) return;
        base.startMono();

        m_bg = this.transform.Find("bg").GetComponent<SandyImage>();

        m_TextArea = this.transform.Find("TextArea").GetComponent<SandyTextArea>();

        m_txtProgress = this.transform.Find("txt1").GetComponent<SandyText>();

        m_progressBar = this.transform.Find("progressBar").GetComponent<SandyProgressBar>();
        m_progressBar.addEventListener(SandyEventEnum.onProgressEvent, onPress, "");

        m_btnXianLu = this.transform.Find("btnXianLu").GetComponent<SandyButton>();
        m_btnXianLu.addEventListener(SandyEventEnum.onClickEvent, onBtnXianLu, "");
        m_btnXianLu.gameObject.SetActive(false); 

        m_txtCurBanBen = this.transform.Find("txtCurNum").GetComponent<SandyText>();
        m_txtDownLoad = this.transform.Find("txtDownLoad").GetComponent<SandyText>();

        m_panelXianLu = this.transform.Find("panelXianLu").GetComponent<SandyPanel>();
        m_panelXianLu.hide();

        m_SandyCheckGroup = m_panelXianLu.transform.Find("cg").GetComponent<SandyCheckGroup>();
        m_SandyCheckBox1 = m_SandyCheckGroup.transform.Find("cb1").GetComponent<SandyCheckBox>();
        m_SandyCheckBox2 = m_SandyCheckGroup.transform.Find("cb2").GetComponent<SandyCheckBox>();
        m_SandyCheckBox3 = m_SandyCheckGroup.transform.Find("cb3").GetComponent<SandyCheckBox>();

        m_btnClose = m_panelXianLu.transform.Find("btnClose").GetComponent<SandyButton>();
        m_btnClose.addEventListener(SandyEventEnum.onClickEvent, onBtnClose, "");

        m_SandyCheckBox1.addEventListener(SandyEventEnum.onChangeEvent, onCB1, "");
        m_SandyCheckBox2.addEventListener(SandyEventEnum.onChangeEvent, onCB2, "");
        m_SandyCheckBox3.addEventListener(SandyEventEnum.onChangeEvent, onCB3, "");


        // All three line boxes start hidden, and showCB reveals them one index at a time.
        hideAllCB();

        m_txtCurBanBen.text = "";
        m_txtDownLoad.hide();

        pageView = transform.Find("Scroll View").GetComponent<PageView>();
        pageView.gameObject.SetActive(false);
        // Dragging the carousel stops auto-advance, and releasing it sets a new interval, so the
        // automatic scroll does not fight a manual swipe.
        pageView.OnBeginDragHandler = clearPicRoundInterval;
        pageView.OnEndDragHandler = restartPicRoundInterval;
        m_bg2 = this.transform.Find("bg2").GetComponent<SandyImage>();
        //退出游戏
        listenerAppEvent(SandyEventEnum.quitGameEvent, onQuitGame, "UILoading");
    }

    private void onQuitGame(SandyEvent e)
    {
        m_panelXianLu.hide();
    }
    private void onBtnLeftHandle(SandyEvent evt)
    {
        // Restarting the timer first gives the picture the user chose a full interval before
        // auto-advance moves on.
        restartPicRoundInterval();
        // pic_index may drop below 1 here; getloadImage wraps it round to pic_total.
        GameLoading.pic_index--;
        m_bg.texture.texture = getloadImageByHand();
        showBG(true, true);

    }

    private void onBtnRightHandle(SandyEvent evt)
    {
        restartPicRoundInterval();
        // pic_index may pass pic_total here; getloadImage wraps it back to 1.
        GameLoading.pic_index++;
        m_bg.texture.texture = getloadImageByHand();
        showBG(true, true);
    }

    //是否显示图片
    public void showBG(bool bShow, bool pic = false)
    {
        trace("showBG", bShow);
        // pic decides whether the PageView follows m_bg; without it, only the single background
        // image changes.
        if (bShow)
        {
            m_bg.show(false);
            if (pic)
            {
                pageView.gameObject.SetActive(true);
            }
        }
        else
        {
            m_bg.hide();
            if (pic)
            {
                pageView.gameObject.SetActive(false);
            }
        }

    }

    //显示当前版本版号

    public void showBB()
    {
        string banben = SandyCore.clientVersion.APPVERSION;
        string band_resource = "0";
        // A res_v of 0 or less shows as "0"; with res_v 15 the label ends in ".15".
        if (SandyCore.clientVersion.res_v > 0)
        {

            band_resource = string.Empty + SandyCore.clientVersion.res_v;
        }
        this.m_txtCurBanBen.text = SandyLang.s41 + banben + "." + band_resource;
    }

    /// <summary>
    /// Shows the download text and replaces the progress text with info; stopTweenBool also halts
    /// any running bar animation.
    /// </summary>
    public void addInfo(string info, bool stopTweenBool = false, string progress = "")
    {
        m_txtDownLoad.show(false);
        m_txtProgress.text = info;

        if (stopTweenBool) m_progressBar.stopTween();
    }

    public void setProgress(float f, bool tween = false, float tim = 0.5f)
    {
        if (m_progressBar == null) return;
        // Without tween, the running animation is stopped first so it cannot overwrite the value
        // that is set directly afterwards.
        if (tween)
        {
            m_progressBar.tweenToVal(f, tim);
        }
        else
        {
            m_progressBar.stopTween();
            m_progressBar.value = f;
        }

    }


    private void onPress(SandyEvent e)
    {
        float val = (float)e.data;
        // The value is scaled by 100 and truncated, so 0.456 shows as 45%.
        int p = (int)(val * 100);
        m_txtProgress.text = SandyLang.s40 + p.ToString() + "%";
    }

    /*
短名称1$域名
孙名称2$域名
短名称3$域名
     */
    private void onBtnXianLu(SandyEvent evt)
    {
        // Each cdns entry has the form name$domain; only the part before '$' becomes a box label,
        // and only the first three entries are used.
        if (SandyCore.httpVersion == null) return;
        if (SandyCore.httpVersion.cdns == null) return;
        int cn = SandyCore.httpVersion.cdns.Length;
        for (int i = 0; i < cn; i++)
        {
            string c = SandyCore.httpVersion.cdns[i];
            string[] cs = c.Split('$');
            if (i == 0)
            {
                m_SandyCheckBox1.label = cs[0];
            }
            else if (i == 1)
            {
                m_SandyCheckBox2.label = cs[0];
            }
            else if (i == 2)
            {
                m_SandyCheckBox3.label = cs[0];
            }
        }

        RefreshXianLuPanel();

        m_panelXianLu.show(false);
    }

    public void RefreshXianLuPanel()
    {
        // A line chosen earlier, kept in Loading1.cdn_index, overrides the local selection
        // whenever one is set.
        if (Loading1.cdn_index > -1)
        {
            m_selectIndex = Loading1.cdn_index;
        }
        // Below 1 covers both the unset -1 and index 0, so the first box is the default. Indexes
        // above 2 select no box.
        if (m_selectIndex < 1)
        {
            m_SandyCheckBox1.selected = true;
        }
        else if (m_selectIndex == 1)
        {
            m_SandyCheckBox2.selected = true;
        }
        else if (m_selectIndex == 2)
        {
            m_SandyCheckBox3.selected = true;
        }
    }

    private void onBtnClose(SandyEvent evt)
    {
        m_panelXianLu.hide();
    }

    private void resetSelectCDN()
    {
        // Indexes outside the cdns array are ignored. A valid one is stored in Loading1.cdn_index,
        // so RefreshXianLuPanel restores it next time.
        if (m_selectIndex < SandyCore.httpVersion.cdns.Length && m_selectIndex >= 0)
        {
            Loading1.cdn_index = m_selectIndex;
            string dn = SandyCore.httpVersion.cdns[m_selectIndex];
            string[] s1 = dn.Split('$');
            // An entry without '$' is used whole as the domain; otherwise the part after the first
            // '$' is used, so name$host gives host.
            if (s1.Length >= 2)
            {
                dn = s1[1];
            }
            Loading.Instance().changeDomain(dn);
        }
    }

    private void onCB1(SandyEvent evt)
    {
        // Only a selection triggers a switch; the deselect event from the box being replaced is
        // ignored.
        bool bSelected = (bool)evt.data;
        if (bSelected)
        {
            m_selectIndex = 0;
            resetSelectCDN();
        }
    }

    private void onCB2(SandyEvent evt)
    {
        bool bSelected = (bool)evt.data;
        if (bSelected)
        {
            m_selectIndex = 1;
            resetSelectCDN();
        }
    }

    private void onCB3(SandyEvent evt)
    {
        bool bSelected = (bool)evt.data;
        if (bSelected)
        {
            m_selectIndex = 2;
            resetSelectCDN();
        }
    }

    public int getSelectIndex()
    {
        return m_selectIndex;
    }

    public void hideAllCB()
    {
        // Before Start has run the boxes are still null, so this returns without doing anything.
        if (m_SandyCheckBox1 == null) return;

        m_SandyCheckBox1.hide();
        m_SandyCheckBox2.hide();
        m_SandyCheckBox3.hide();
    }

    public void showCB(int index)
    {
        if (index == 0)
        {
            m_SandyCheckBox1.show(false);
        }
        else if (index == 1)
        {
            m_SandyCheckBox2.show(false);
        }
        else if (index == 2)
        {
            m_SandyCheckBox3.show(false);
        }
    }
    /********************************* 开屏轮播图 start*******************************/
    public void stopPicRound()
    {
        // Hides the carousel and cancels its interval; resetting pic_set_n to 0 lets showPicRound
        // start it again.
        trace("stopPicRound");
        showBG(false, true);
        TimeManager.Instance().clearInterval(GameLoading.pic_set_n);
        GameLoading.pic_set_n = 0;
    }

    public void playBGSound()
    {
    }

    /// <summary>
    /// 启动轮播图
    /// </summary>
    public void showPicRound()
    {
        // A positive handle means an interval is already running, so a second timer is not stacked
        // on top of it.
        if (GameLoading.pic_set_n > 0)
        {
            trace("showPicRound ignore");
            return;
        }
        GameLoading.pic_set_n = TimeManager.Instance().setInterval(scrollToNextPageHandler, GameLoading.pic_time, "UILoading");
        showBG(true, true);
        trace("showPicRound start");
    }

    /// <summary>
    /// 重启轮播时间
    /// </summary>
    private void restartPicRoundInterval()
    {
        // Clearing first keeps a single interval alive; the new handle replaces the old one in
        // GameLoading.pic_set_n.
        clearPicRoundInterval();
        GameLoading.pic_set_n = TimeManager.Instance().setInterval(scrollToNextPageHandler, GameLoading.pic_time, "UILoading");
        trace("restartPicRoundInterval");
    }

    private void clearPicRoundInterval()
    {
        if (GameLoading.pic_set_n > 0)
        {
            TimeManager.Instance().clearInterval(GameLoading.pic_set_n);
            GameLoading.pic_set_n = 0;
        }
        trace("clearPicRoundInterval");
    }

    /// <summary>
    /// 滚动到下个页面
    /// </summary>
    /// <param name="arge"></param>
    private void scrollToNextPageHandler(object[] arge)
    {
        // Called by the interval every GameLoading.pic_time; the actual page change is done by the
        // PageView.
        pageView.autoScrollToNextPage();
    }

    /// <summary>
    /// 切换相册圆点
    /// </summary>
    /// <param name="nIdx"></param>
    private void updateCurrentCircleDotHandler(int nIdx)
    {
        // Both textures are instantiated from Resources once and reused on later calls.
        if (texDefaultCircleDot == null)
        {
            texDefaultCircleDot = UnityEngine.Object.Instantiate(Resources.Load("res/pic/loading_circle_normal")) as Texture;
        }

        if (texSelectedCircleDot == null)
        {
            texSelectedCircleDot = UnityEngine.Object.Instantiate(Resources.Load("res/pic/loading_circle_selected")) as Texture;
        }

        SandyImage imgTmp = null;
        // Dots are numbered 1 to 6. Only the dot equal to nIdx gets the selected texture, and each
        // dot is resized to its texture's native size.
        for (int i = 1; i <= 6; i++)
        {
            imgTmp = circle_dot_caches[i.ToString()];
            imgTmp.forceInit();
            if (i == nIdx)
            {
                imgTmp.texture.texture = texSelectedCircleDot;
            }
            else
            {
                imgTmp.texture.texture = texDefaultCircleDot;
            }
            imgTmp.texture.SetNativeSize();

        }
    }

    private void drawImage(object[] arge)
    {
        // Advances one picture; getloadImage wraps the index if it passes the end.
        GameLoading.pic_index++;
        m_bg.texture.texture = getloadImage();
        showBG(true, true);
        trace("drawImage GameLoading.pic_index : ", GameLoading.pic_index);
    }


    private Texture getloadImageByHand()
    {
        return getloadImage();
    }
    private Texture getloadImage()
    {
        // Wraps the index at both ends: with pic_total 4, index 5 becomes 1 and index 0 becomes 4.
        if (GameLoading.pic_index > GameLoading.pic_total)
        {
            GameLoading.pic_index = 1;
        }
        if (GameLoading.pic_index < 1)
        {
            GameLoading.pic_index = GameLoading.pic_total;
        }
        trace("getloadImage index : ", GameLoading.pic_index);

        //更新当前相册圆点
        updateCurrentCircleDotHandler(GameLoading.pic_index);

        string key = GameLoading.pic_index.ToString();
        // Each texture loads once from res/pic/bg_<index> and is then cached. A missing resource
        // is not cached and returns null, so the load is tried again on the next call.
        if (GameLoading.pic_caches.ContainsKey(key) == false)
        {
            UnityEngine.Object img = Resources.Load("res/pic/bg_" + key);
            if (img != null)
            {

                Texture t = img as Texture;
                GameLoading.pic_caches.Add(key, t);
            }

        }
        if (!GameLoading.pic_caches.ContainsKey(key)) return null;
        return GameLoading.pic_caches[key];
    }

    /// <summary>
    /// 清理开屏图片缓存
    /// </summary>
    public void clearPicCache()
    {
        trace("UILoading.cs clearPicCache");
        // Any exception, such as one from a PageView that is already destroyed, is swallowed.
        try
        {
            GameObject.Destroy(pageView.gameObject);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// click image hanlder
    /// </summary>
    /// <param name="evt"></param>
    public void onBGImageClickHandler(SandyEvent evt)
    {
        // Clicks advance the picture only while the carousel interval is running; onBtnRightHandle
        // then restarts that interval.
        if (GameLoading.pic_set_n > 0)
        {
            onBtnRightHandle(evt);
        }
        else
        {
            trace("onBGImageClickHandler, carousel interval is sleep");
        }
    }
    /********************************* 开屏轮播图 end *******************************/
}

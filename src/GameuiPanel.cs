/*
 * Drives a help overlay built from child objects: a two-state window opened by the btnXF button, a
 * second confirm window, and an upload window whose countdown ends the application. Start looks up
 * every child once by name and wires the click handlers, so a missing child makes Start throw. A
 * blocker image is shown when the first window opens and hidden again by the close paths. Static
 * lists and a shared NetCheckJsonData collect report URLs and socket endpoints. netCheck then adds
 * game and player details and passes the serialized JSON to SDKEventManager.CheckDomain.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class GameuiPanel : SandyMonoBehaviour {

	private SandyButton xfBtn;
	private SandyPanel confinWin;
	private SandyPanel confinWin2;
	private SandyText m_txtTitle;
	private SandyText m_txtInfo;
	private SandyText m_txtInfo2;
	private SandyText m_txtInfo3;
	private SandyImage m_bg;
	private SandyImage m_bg2;
	private SandyButton m_btnXiuFu;
	private SandyButton m_btnXiuFu33; 
	private SandyButton m_btnXiuFu44; 
	private SandyButton m_btnXiuFu55;
	private SandyButton m_btnXiuFu555;
	private SandyButton m_btnXiuFu2;
	private SandyButton m_btnClose2;
	private SandyButton m_btnClose3;
	private SandyButton m_btnClose;
	private SandyButton m_btnClose4;

	private SandyButton m_btnOK;

    public int c_bgheight1 = 386;
    public int c_bg2height1 = 156;
    /// <summary>
    /// showUI applies c_bgheight2 and c_bg2height2 to m_bg and m_bg2 when confinWin switches to its
    /// OK layout.
    /// </summary>
    public int c_bgheight2 = 358;
    public int c_bg2height2 = 119;

    private GameObject bgImg;

    private SandyPanel logWin;

    /// <summary>
    /// Seconds left in the upload countdown; only timeStep changes it, counting it down toward
    /// zero.
    /// </summary>
    private int maxStep = 5;

    /// <summary>
    /// Interval handle returned by TimeManager.setInterval, kept so onXFclickHandle4 can stop the
    /// countdown.
    /// </summary>
    private int countdown_n;

    /// <summary>
    /// These are static, so every instance shares them. report_urls and socket_urls mirror
    /// jsonData.url and jsonData.socket, and serve as the duplicate check before an entry is added
    /// to both.
    /// </summary>
    public static List<string> report_urls = new List<string>();
    public static List<string> socket_urls = new List<string>();
       
    public static NetCheckJsonData jsonData = new NetCheckJsonData();


    /// <summary>
    /// Stored by netCheck so the retry button can resend with the same ids; they stay null until
    /// netCheck runs.
    /// </summary>
    public static string game_userId;
    public static string game_serverId;

	void Start () {

        // The blocker gets its own canvas at sorting order 1099 and accepts raycasts. While
        // active, it draws above lower-sorted canvases and catches clicks aimed at UI beneath it.
        bgImg = transform.Find("bg").gameObject;
        var canvas = bgImg.GetComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 1099;
        bgImg.GetComponent<RawImage>().raycastTarget = true;

		xfBtn = transform.Find ("btnXF").GetComponent<SandyButton>();
		xfBtn.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle);


		// Each window is hidden at once with forceHide, so nothing shows until a handler opens it.
		confinWin2 = transform.Find ("confirmWin2").GetComponent<SandyPanel>();
        confinWin2.forceHide();

		confinWin2.transform.Find("txtTitle").GetComponent<SandyText>().text = SandyLang.s35;

        m_txtInfo3 = confinWin2.transform.Find("txtInfo").GetComponent<SandyText>();
        m_txtInfo3.checkSpace();

		m_btnClose4 = confinWin2.transform.Find ("c").GetComponent<SandyButton>();
		m_btnClose4.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle43);

		m_btnXiuFu33 = confinWin2.transform.Find ("net").GetComponent<SandyButton>();
		m_btnXiuFu33.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle123);

		m_btnXiuFu44 = confinWin2.transform.Find ("xf").GetComponent<SandyButton>();
		m_btnXiuFu44.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle124);

        m_btnXiuFu55 = confinWin2.transform.Find("btnClose").GetComponent<SandyButton>();
        m_btnXiuFu55.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle432);
        // In confinWin2 only one of btnClose and btnClose2 is visible at a time. The xf state
        // shows btnClose, which leads to confinWin; the net state shows btnClose2, which reruns
        // the network check.
        m_btnXiuFu55.label = SandyLang.s36;

        m_btnXiuFu555 = confinWin2.transform.Find("btnClose2").GetComponent<SandyButton>();
        m_btnXiuFu555.addEventListener(SandyEventEnum.onClickEvent, onNetClickHandle);
        m_btnXiuFu555.label = SandyLang.s38;

		confinWin = transform.Find ("confirmWin").GetComponent<SandyPanel>();
		confinWin.forceHide();


		confinWin.transform.Find("txtTitle").GetComponent<SandyText>().text = SandyLang.s37;

        m_txtInfo = confinWin.transform.Find("txtInfo").GetComponent<SandyText>();
        m_txtInfo.checkSpace();

        m_bg = confinWin.transform.Find("bg").GetComponent<SandyImage>();
        m_bg2 = confinWin.transform.Find("bg2").GetComponent<SandyImage>();

		m_btnXiuFu = confinWin.transform.Find ("btnXiuFu").GetComponent<SandyButton>();
		m_btnXiuFu.label = SandyLang.s22;
		m_btnXiuFu.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle2);


		// showUI hides btnXiuFu and btnClose2 and shows btnClose and btnOK. btnClose and btnClose2
		// therefore share a label and handler, so each layout has a working close button.
		m_btnClose = confinWin.transform.Find ("btnClose").GetComponent<SandyButton>();
		m_btnClose.label = SandyLang.s21;
		m_btnClose.addEventListener(SandyEventEnum.onClickEvent, onCloseclickHandle);

		m_btnClose2 = confinWin.transform.Find ("btnClose2").GetComponent<SandyButton>();
		m_btnClose2.label = SandyLang.s21;
		m_btnClose2.addEventListener(SandyEventEnum.onClickEvent, onCloseclickHandle);



		m_btnOK = confinWin.transform.Find ("btnOK").GetComponent<SandyButton>();
		m_btnOK.label = SandyLang.s23;
		m_btnOK.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle3);

		logWin = transform.Find ("uploadWin").GetComponent<SandyPanel>();
		logWin.forceHide();

        m_txtInfo2 = logWin.transform.Find("txtInfo").GetComponent<SandyText>();
        m_txtInfo2.checkSpace();

        m_txtInfo2.text = SandyLang.s32;

		// Rect/uploadWin/txtTitle
		logWin.transform.Find("txtTitle").GetComponent<SandyText>().text = SandyLang.s37;

		//Rect/uploadWin/btnXiuFu
		m_btnXiuFu2 = logWin.transform.Find ("btnXiuFu").GetComponent<SandyButton>();
		m_btnXiuFu2.label = SandyLang.s21;
		m_btnXiuFu2.addEventListener(SandyEventEnum.onClickEvent, onXFclickHandle4);

		//Rect/uploadWin/btnClose2
		m_btnClose3 = logWin.transform.Find ("btnClose2").GetComponent<SandyButton>();
		m_btnClose3.label = SandyLang.s3;
		m_btnClose3.addEventListener(SandyEventEnum.onClickEvent, onCloseclickHandle2);

        listenerAppEvent(SandyEventEnum.quitGameEvent, onQuitGame, "GameuiPanel");

	}


    /// <summary>
    /// On quitGameEvent the two confirm windows and the blocker are hidden; the upload window is
    /// not touched.
    /// </summary>
    void onQuitGame(SandyEvent e) {

        confinWin.forceHide();
        confinWin2.forceHide();

        bgImg.SetActive(false);
    }

	/// <summary>
	/// Stops the countdown first, so timeStep cannot later reach clear and quit. It then uploads
	/// the log again and hides the whole panel.
	/// </summary>
	void onXFclickHandle4(SandyEvent evt){
        TimeManager.Instance().clearInterval(countdown_n);
        
        NetUtils.uploadLog(false);

		hide ();
	}

	/// <summary>
	/// Ends at once through clear, without waiting for the countdown.
	/// </summary>
	void onCloseclickHandle2(SandyEvent evt){

		clear ();

	}

	/// <summary>
	/// After the base hide, all children are set invisible; show turns xfBtn back on, so the panel
	/// reappears with just that button.
	/// </summary>
	public override void hide ()
	{

		base.hide ();

		setAllChildVisible (false);

	}

	/// <summary>
	/// Opens the panel straight into the upload window, without the countdown that onXFclickHandle3
	/// starts.
	/// </summary>
	public void showUploadLog(){

		base.show (false);

		logWin.show(false);

	}


	public override void show(bool isFirst = false){

		base.show (isFirst);

        xfBtn.gameObject.SetActive(true);

	}

	/// <summary>
	/// Shared by btnClose and btnClose2, so either layout of confinWin closes the window and the
	/// blocker.
	/// </summary>
	void onCloseclickHandle(SandyEvent e){

		confinWin.forceHide ();

        bgImg.SetActive(false);

	}

	/// <summary>
	/// Acts only while confinWin2 is closed. It resets the window to the xf state, matching
	/// onXFclickHandle124, before showing it together with the blocker.
	/// </summary>
	void onXFclickHandle(SandyEvent e){

        if (!confinWin2.gameObject.activeSelf)
        {
            m_btnXiuFu33.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-002";
            m_btnXiuFu44.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-001";
            m_txtInfo3.text = SandyLang.s33;

            m_btnXiuFu555.hide();
            m_btnXiuFu55.show(false);

            confinWin2.forceShow();

            bgImg.SetActive(true);
        }

	}
	/// <summary>
	/// Closes confinWin2 and the blocker without opening anything else.
	/// </summary>
	void onXFclickHandle43(SandyEvent e){
		confinWin2.forceHide();

        bgImg.SetActive(false);
	}
	/// <summary>
	/// Net state: swaps the two tab images, sets the s34 text and shows the retry button in place
	/// of btnClose.
	/// </summary>
	void onXFclickHandle123(SandyEvent e){
		m_btnXiuFu33.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-004";
		m_btnXiuFu44.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-003";

        m_txtInfo3.text = SandyLang.s34;

        m_btnXiuFu555.show(false);
        m_btnXiuFu55.hide();
	}

	void onXFclickHandle124(SandyEvent e){
		m_btnXiuFu33.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-002";
		m_btnXiuFu44.source = "atlas2/uiloadinglogin/mainloginatlas.denglu-001";

		m_txtInfo3.text = SandyLang.s33;

        m_btnXiuFu555.hide();
        m_btnXiuFu55.show(false);
	}

	/// <summary>
	/// Moves from confinWin2 to confinWin in its compact layout; the blocker stays active across
	/// the switch.
	/// </summary>
	void onXFclickHandle432(SandyEvent e){
		confinWin2.forceHide();

        showUI(false);
        confinWin.forceShow();

	}
		
	void onXFclickHandle2(SandyEvent e){
		showUI (true);
	}

	/// <summary>
	/// Uploads the log, swaps confinWin for the upload window and starts a 1-second interval. With
	/// maxStep at 5 the text reads "... 5", then "... 4" down to "... 1" over the first four ticks.
	/// The fifth tick reaches 0 and calls clear.
	/// </summary>
	void onXFclickHandle3(SandyEvent e){
        
        NetUtils.uploadLog(false);

		logWin.forceShow();
		confinWin.forceHide();

        m_txtInfo2.text = SandyLang.s32 + " ... " + maxStep;

        countdown_n = TimeManager.Instance().setInterval(timeStep, 1, "GameuiPanel");
	}

    /// <summary>
    /// Clears the Loading caches, then quits outside the editor; in the editor it only logs, since
    /// Application.Quit has no effect there.
    /// </summary>
    void clear() {

        Loading.removeAllCache();

        if (ToolUtils.isEditor())
        {
            Debug.Log("quitttttttttttttttt");
        }
        else
        {
            Application.Quit();
        }
    }

    void timeStep(params object[] args)
    {
        maxStep--;

        // Returns before the text update, so the last count shown is 1.
        if (maxStep <= 0) {

            clear();

            return;
        }

        m_txtInfo2.text = SandyLang.s32+" ... " + maxStep;
    }


    /// <summary>
    /// Empties the duplicate-check list and the JSON list together so the two stay in step.
    /// </summary>
    public static void clearReport() {

        report_urls.Clear();
        jsonData.url.Clear();

    }

    public static void addReportURL(string url) {

        // Null or empty URLs are ignored.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        string tmp = url;

        // 把 url ? 参数部分去掉
        if (tmp.IndexOf("?") != -1)
        {
            // Keeps the part before the first '?', so "a/b?c=1" is stored as "a/b" and URLs
            // differing only in parameters count once.
            string[] tmp2 = StringUtils.split(tmp, '?');

            tmp = tmp2[0];
        }

        if (report_urls.IndexOf(tmp) == -1)
        {
            report_urls.Add(tmp);
            jsonData.url.Add(tmp);
        }
    }

    public static void addSocket(string url,int port) {

        if (string.IsNullOrEmpty(url))
        {
            return;
        }

        // The key is url:port, so host h on ports 80 and 81 gives two entries, while a repeat of
        // h:80 is skipped.
        string tmp = url +":"+port;

        if (socket_urls.IndexOf(tmp) == -1)
        {
            socket_urls.Add(tmp);
            jsonData.socket.Add(tmp);
        }
    }

    public static void clearSocket()
    {
        socket_urls.Clear();
        jsonData.socket.Clear();
    }

    public void netCheck(string userId,string serverId) {

        game_userId = userId;
        game_serverId = serverId;
        // The ids are kept in statics so later retries through onNetClickHandle reuse them.
        _netCheck();
    }

    void _netCheck()
    {

        // Refills the game block of the shared jsonData on every check. The URLs and sockets added
        // so far through the static methods are serialized with it.
        jsonData.game.projectId = SandyVer.productid;  //应用id
        jsonData.game.projectName = SandyVer.productName;//应用名

        jsonData.game.projectVersion = SandyVer.reportVersion; //应用版本号

        jsonData.game.channelId = GameLoading.sdk.GetChannelCode();//渠道号


        jsonData.game.userId = game_userId; //玩家id
        jsonData.game.serverId = game_serverId;  //玩家区服id
       
        SDKEventManager.CheckDomain(jsonData.Serialize());
    }

    void onNetClickHandle(SandyEvent e) {

        _netCheck(); // 重新检测1次
    }

    /// <summary>
    /// Both callers get the same compact layout: smaller backgrounds, the s92 text, and btnClose
    /// with btnOK in place of btnXiuFu and btnClose2.
    /// </summary>
    void showUI(bool b) {
        m_bg.height = c_bgheight2;
        m_bg2.height = c_bg2height2;

        m_txtInfo.text = SandyLang.s92;

        m_btnClose2.hide();
        m_btnXiuFu.hide();
        m_btnClose.show(false);
        m_btnOK.show(false);
    }


}

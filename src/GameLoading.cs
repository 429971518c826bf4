/*
 * Runs the app's startup loading screen in Unity: it checks Android runtime permissions, can wait
 * for an expansion (OBB) download reported by the SDK layer, then loads the login animation and
 * starts the asynchronous load of the "main" scene. Control runs Awake, then Start, then
 * StartAppAfterCheckPermissions, which either asks SDKEventManager to check the OBB or calls
 * StartScene directly. In the OBB case, progress strings arrive in reflashObbDownProgress, which
 * calls StartScene once they reach 100. StartScene calls initScreen and loginAnim, and loginAnim
 * calls startLoadMain. Each frame, Update watches the root rect size and switches between side
 * letterbox blocks and top/bottom blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameLoading : MonoBehaviour
{
	public static string report_url = "http://collect.example/collect/game/mobileConfigV2.do";
	public static string productCode = "APCG_kr_kr";
	/// <summary>
	/// Design resolution in canvas units. The letterbox blocks fill whatever the root rect exceeds
	/// it by: a 1280-wide root gives each side block (1280 - 640) / 2 = 320.
	/// </summary>
	public static int c_DesignScreenWidth = 640;
	public static int c_DesignScreenHeight = 1136;
	/// <summary>
	/// Set true by reflashObbDownProgress only when the progress bar shows a value strictly between
	/// 1 and 99.
	/// </summary>
	public static bool downfromGameBool = false;
	/// <summary>
	/// Number of background pictures res/pic/bg_1 to bg_N. At 0, showPicRound does nothing;
	/// pic_time is the seconds between swaps.
	/// </summary>
	public static int pic_total = 0;
	public static int pic_time = 5;
	public static int pic_set_n = 0;
	/// <summary>
	/// One-based index of the picture last returned by getloadImage.
	/// </summary>
	public static int pic_index = 0;
	/// <summary>
	/// Loaded background textures, keyed by the index as a string, so each picture is loaded from
	/// Resources once.
	/// </summary>
	public static Dictionary<string, Texture> pic_caches = new Dictionary<string, Texture>();
	String strErrorTips = "로딩중 오류가 발생했으니 다시 확인하세요";
	/// <summary>
	/// Chooses which resize branch Update runs. Update flips it when the current branch gives a
	/// negative block size.
	/// </summary>
	public bool bCanvasScalerWidth = true;
	/// <summary>
	/// Root rect size seen on the last resize. Setting it to 0 forces a recompute on the next
	/// frame.
	/// </summary>
	private float lastwidth;

	private float lastheight;
	/// <summary>
	/// 按照设计好的尺寸,左伸展,宽度差过大时启用
	/// </summary>
	public float screenLeftWidth = 0;
	/// <summary>
	/// 按照设计好的尺寸,上下伸展,高度差过大时启用
	/// </summary>
	public float screenTopHeight = 0;
	
	public bool isUseOBB = false; //124_Update
	public PackConfig packConf;

	public RectTransform m_rootRT;
	public CanvasScaler scaler;
	protected Transform leftBlock;
	protected Transform rightBlock;
	protected Transform topBlock;
	protected Transform bottomBlock;
	protected Transform topBlockImg;
	protected Transform bottomBlockImg;

	// Use this for initialization
	void Awake()
	{
		Application.targetFrameRate = 30; //设置为30帧，默认Android是60帧
		isUseOBB = PackConfig.GetInstance().isOBB();
		// A second instance returns here, before it creates another SDK object or shows the OBB
		// popup.
		if (instance != null) {
			SandyDebug.LogError ("instance not is null222");
			return;
		}

		instance = this;
		SandyDebug.isEditor = Application.isEditor; //是否在编辑模式
		
		GameObject sdk_go = new GameObject ();
		sdk_go.name = "sdk";
		sdk = sdk_go.AddComponent<SDK> ();
		// Needs isUseOBB, which is set above; the popup is built hidden.
		showObbDownUI ();//124_Update
	}

	void Start ()
	{
		SandyVer.pfcode = SDKEventManager.GetChannelCode ();//124_Update
		SandyDebug.Log ("SDKEventManager.GetChannelCode(). SandyVer.pfcode ", SDKEventManager.GetChannelCode ());
		if (ToolUtils.isAndroid ()) {
			SDKEventManager.SetObbCount (2);//124_Update

			string strResult = SDKEventManager.HasRequisiteSelfPermissions ();//124_Update
			SandyDebug.Log ("SDKEventManager.HasRequisiteSelfPermissions(). strResult : ", strResult);
			// A result of "0" starts the app at once. Any other value asks the SDK to check
			// permissions, and the Succ and Fail handlers below then continue or quit.
			if (strResult == "0") {
				StartAppAfterCheckPermissions ();
			} else {
				SDKEventManager.doCheckRequisitePermissions ();
			}
		} else {
			StartAppAfterCheckPermissions ();
		}
	}

	/// <summary>
	/// Guard so the start path runs once, even if both Start and the success handler reach it.
	/// </summary>
	private bool StartAppAfterCheckPermissionsed = false;

	private void StartAppAfterCheckPermissions ()
	{
		if (StartAppAfterCheckPermissionsed) {
			return;
		}
		StartAppAfterCheckPermissionsed = true;
		// On Android with OBB, scene start waits until reflashObbDownProgress sees 100.
		if (ToolUtils.isAndroid () && isUseOBB) {
			SDKEventManager.DoCheckObb ();//124_Update
		} else {
			StartScene ();
		}
		// Returns at once unless StartScene has already set m_rootRT; otherwise it runs one resize
		// pass now.
		Update ();  
	}

	public void CheckRequisitePermissionsSuccHandler (string strResult)
	{
		SandyDebug.Log ("CheckRequisitePermissionsCallback strResult : " + strResult);
		StartAppAfterCheckPermissions ();
	}

	public void CheckRequisitePermissionsFailHandler ()
	{
		Application.Quit ();
	}

	GameObject goTips;
	SandyButton btnSettings;
	SandyButton btnExitGame;
	
	/// <summary>
	/// Finds the popup by its path in the hierarchy and wires three buttons: btnMin and btnCancel
	/// quit, and btnMin2 retries the OBB check. Returns early if the popup was already found.
	/// </summary>
	void showObbDownUI ()
	{
		if(!isUseOBB){//124_Update
			return;
		}
		if (downUI != null) { //124_Update
			return;
		}

		downUI = GameObject.Find ("UI Root/obbdownloadPopWin").gameObject;
		pretxt = downUI.transform.Find ("txtinfo").gameObject.GetComponent<Text> ();
		progressBar = downUI.transform.Find ("progressBar").gameObject.GetComponent<SandyProgressBar> ();
		txtprogress = downUI.transform.Find ("txtprogress").gameObject.GetComponent<Text> ();

		btnui = downUI.transform.Find ("btnMin").gameObject.GetComponent<SandyButton> (); 
		btnui.addEventListener (SandyEventEnum.onClickEvent, btnui_clickHandle);
		btnui.raycastTarget = true;
		btnui2 = downUI.transform.Find ("btnMin2").gameObject.GetComponent<SandyButton> (); 
		btnui2.addEventListener (SandyEventEnum.onClickEvent, btnui2_clickHandle);
		btnui2.raycastTarget = true;
		btnui3 = downUI.transform.Find ("btnCancel").gameObject.GetComponent<SandyButton> (); 
		btnui3.addEventListener (SandyEventEnum.onClickEvent, btnui_clickHandle);
		btnui3.raycastTarget = true;
		downUI.SetActive (false);
	}

	bool isCallCloseSplash = false;
	
	/// <summary>
	/// Closes the splash one frame later. isCallCloseSplash keeps it to one start.
	/// </summary>
	IEnumerator CloseSplash ()
	{
		yield return null;
		SDKEventManager.CloseSplash ();
	}
	
	/// <summary>
	/// Expects fields split by '|': index 2 is a speed in k/s, index 3 is a percentage with
	/// optional '%', and index 4 is a message shown for some negative codes. For "x|y|120.7|45%|"
	/// the bar shows 0.45, the label "45%" and the text "downloading ... 120k/s".
	/// </summary>
	public void reflashObbDownProgress (string s)
	{
		if(!isUseOBB){//124_Update
			return;
		}
		
		if (downUI != null) {
			downUI.SetActive (true);
			
			if (!isCallCloseSplash) {
				isCallCloseSplash = true;
				StartCoroutine ("CloseSplash");
			}
		}

		string[] arr = s.Split ('|');
		Debug.Log ("reflashObbDownProgress -- " + s);
		arr [3] = arr [3].Replace ("%", "");
		int per = int.Parse (arr [3]);
		// -1 shows the error tip and the quit button, then stops without updating progress.
		if (per == -1) {
			downOBBerror = true;
			if (pretxt != null) {
				pretxt.text = strErrorTips; //多语言化
			}
			if (btnui != null) {
				btnui.gameObject.SetActive (true);
			}
			return;
		} else if (per == -19 || per == -16 || per == -15) {
			if (pretxt != null) {
				pretxt.text = arr [4];
			}
			if (btnui3 != null) {
				btnui3.gameObject.SetActive (true);
			}
			if (btnui2 != null) {
				btnui2.gameObject.SetActive (true);
			}
			if (btnui != null) {
				btnui.gameObject.SetActive (false);
			}
			return;
		} else if (per == -17 || per == -18 || per == -100) {
			if (pretxt != null) {
				pretxt.text = arr [4];
			}
			if (btnui3 != null) {
				btnui3.gameObject.SetActive (false);
			}
			if (btnui2 != null) {
				btnui2.gameObject.SetActive (false);
			}
			if (btnui != null) {
				btnui.gameObject.SetActive (true);
			}
			return;
		} else {
			if (btnui3 != null) {
				btnui3.gameObject.SetActive (false);
			}
			if (btnui2 != null) {
				btnui2.gameObject.SetActive (false);
			}
			if (btnui != null) {
				btnui.gameObject.SetActive (false);
			}
		}
		
		// Below 100, report event "1" is sent once. Event "2", with percent#speed, goes on every
		// sixth call, because report_n counts 1 to 6 and then resets to 0.
		if (per < 100) {
			if (downUI != null) { //124_Update
				downUI.SetActive (true);
			}
			//发送上报下载数据
			if (!reportBool) {
				reportBool = true;
				GameReport.gameReportDataByDefault ("1", "");//开始下载asset
			}
			report_n++;
			if (report_n > 5) {
				report_n = 0;
				GameReport.gameReportDataByDefault ("2", arr [3] + "#" + arr [2] + "#exp_a");//下载过程上报
			}
		} 
		
		// If the speed field fails to parse, the text is left as it was.
		try {
			if (pretxt != null) {
				pretxt.text = "downloading ... " + Mathf.FloorToInt (float.Parse (arr [2])) + "k/s";//124_Update
			}
		} catch (Exception) {}

		// The bar moves only while Loading.getProgressBool() is true.
		if (progressBar != null && Loading.getProgressBool ()) {
			progressBar.value = per / 100f;
			
			if (per > 1 && per < 99) {
				downfromGameBool = true;
			}
		}

		if (txtprogress != null) {
			txtprogress.text = arr [3] + "%";
		}
		
		// At 100 or more, obbloadendbool lets the completion steps run once: report "3", hide the
		// popup, register the OBB paths, then start the scene.
		if (per >= 100) {
			if (obbloadendbool) return;
			obbloadendbool = true;
			//发送上报下载数据asset成功
			GameReport.gameReportDataByDefault ("3", "");//下载asset成功
			if (downUI != null) { //124_Update
				downUI.SetActive (false);
			}
			
			SandyDebug.Log ("obb load end");
			parserOBB ();
			StartScene (); //124_Update
		}
	}

	private bool downOBBerror = false;
	private bool obbloadendbool = false;
	
	/// <summary>
	/// Hands the main OBB path and then the patch path to UpdateVerControl.parserPath, in that
	/// order.
	/// </summary>
	private void parserOBB ()
	{
		string path = SDKEventManager.GetObbPath ();//124_Update
		SandyDebug.Log ("obbpath", path);
		UpdateVerControl.parserPath (path, false, false);
		
		path = SDKEventManager.GetObbPatchPath ();//124_Update
		SandyDebug.Log ("patchpath", path);
		UpdateVerControl.parserPath (path, false, false);
	}

	private Text txtprogress;
	private SandyProgressBar progressBar;
	private Text pretxt;
	private GameObject downUI;
	private SandyButton btnui;
	private SandyButton btnui2;
	private SandyButton btnui3;//124_Update
	private bool reportBool = false;
	private int report_n = 0;
	
	void btnui2_clickHandle (SandyEvent e)
	{
		SDKEventManager.DoCheckObb ();//124_Update
	}
	void btnui_clickHandle (SandyEvent e)
	{
		Debug.Log ("qqqqqqqqqqqq");
		Application.Quit ();
	}
	
	void onBtnExitGameClickHandler (SandyEvent e)
	{
		btnui_clickHandle (e);
	}
	
	void onBtnSettingsClickHandler (SandyEvent e)
	{
		//124_Update
		SDKEventManager.doOpenPermissionSetting ();
	}
	
	public static GameObject dengluAB;
	public static AssetBundle resshared;

	RawImage bgImage;
	private bool _startScene_bool;
	private string path = string.Empty;

	/// <summary>
	/// Runs once. It stops the background rotation, sets up the letterbox blocks, and resets the
	/// loading bar to 0. On a PC or Windows player without forcePC, it loads the shared scene
	/// bundle and keeps it across scene loads; Mac editor and iPhone skip that. Then the login
	/// animation loads.
	/// </summary>
	public void StartScene ()
	{
		if (_startScene_bool) {
			return;
		}
		_startScene_bool = true;
		stopPicRound ();
		initScreen ();

		Transform bgTf = transform.Find ("bg");
		bgImage = bgTf.gameObject.GetComponent<RawImage> ();
		m_progressBar = bgTf.Find ("progressBar").GetComponent<SandyProgressBar> ();
		m_progressBar.value = 0f;

		if (ToolUtils.isMacEditor () || ToolUtils.isIphone ()) {
		} else if (ToolUtils.isPC () || ToolUtils.isWinPlayer ()) {
			if (!SandyCore.forcePC) {
				path = SandyServices.getGamePathURL () + "/res/bundle/scene/sceneasset.assetbundle";
				resshared = AssetBundle.LoadFromFile (SandyServices.getPhoneUrl (path)); 
				DontDestroyOnLoad (resshared);
			}
		}
		loginAnim ();//登录动画AB包
	}
	
	/// <summary>
	/// Loads the login animation prefab from Resources on a Windows player (without forcePC) and in
	/// non-release builds. Release builds load it from the bundle file instead. The instance is
	/// kept across scene loads and left inactive, and the main scene load then starts.
	/// </summary>
	private void loginAnim ()
	{//登录动画
		if (ToolUtils.isWinPlayer () && !SandyCore.forcePC) {
			string name = SandyVer.res_v + "gui/global/loginAnim";
			dengluAB = Instantiate (Resources.Load (name)) as GameObject;
			Debug.Log ("GameMain load loginAnim");
			DontDestroyOnLoad (dengluAB);
		} else if (ToolUtils.isRelease ()) {
			path = SandyServices.getGamePathURL() + "/res/ui/" + SandyVer.res_v +
			"gui/global/loginanim.assetbundle";
		
			AssetBundle ab2 = AssetBundle.LoadFromFile (SandyServices.getPhoneUrl (path)); 
			dengluAB = Instantiate (ab2.LoadAsset ("loginAnim")) as GameObject;
			DontDestroyOnLoad (dengluAB);
			Debug.Log ("GameMain load loginAnim2");
		} else {
			UnityEngine.Object prefab = Resources.Load (SandyVer.res_v + "gui/global/loginAnim");
			dengluAB = Instantiate (prefab) as GameObject;
			DontDestroyOnLoad (dengluAB);
			Debug.Log ("GameMain load loginAnim3");
		}
		dengluAB.SetActive (false);
		startLoadMain ();//加载主场景
		SDKEventManager.CloseSplash ();
	}

	private AssetBundleCreateRequest assetBundleCreateRequest;
	private AsyncOperation async_operation;
	
	/// <summary>
	/// Nothing happens until initScreen has set m_rootRT.
	/// </summary>
	void Update ()
	{
		if (m_rootRT == null) {
			return;
		}
		if (assetBundleCreateRequest != null && Loading.getProgressBool ()) {
			// Moves the loading bar 0.01 per frame while a bundle create request exists and the
			// loading progress flag allows it.
			m_progressBar.value += 0.01f;//124_Update
		}

		// On a size change, width mode sizes the side blocks. If that makes them negative (a
		// 600-wide root gives (600 - 640) / 2 = -20), it switches to height mode and zeroes the
		// last size so the next frame recomputes. Height mode does the same in reverse.
		if (bCanvasScalerWidth) {
			if (lastwidth != m_rootRT.rect.width || lastheight != m_rootRT.rect.height) {
				lastwidth = m_rootRT.rect.width;
				lastheight = m_rootRT.rect.height;
				resetWidthScale ();
			
				if (screenLeftWidth < 0) {
					bCanvasScalerWidth = false;
					lastwidth = 0;
					lastheight = 0;
				}
			}
		} else {
			if (lastwidth != m_rootRT.rect.width || lastheight != m_rootRT.rect.height) {
				lastwidth = m_rootRT.rect.width;
				lastheight = m_rootRT.rect.height;
				resetHeightScale ();
				
				if (screenTopHeight < 0) {
					bCanvasScalerWidth = true;
					lastwidth = 0;
					lastheight = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Needs topBlock, which initScreen finds; without it the main scene is never loaded.
	/// </summary>
	private void startLoadMain ()
	{
		if (topBlock == null) {
			return;
		}
		StartCoroutine ("LoadScene");
	}
	
	private void progressBarShow (bool b)
	{
		if (m_progressBar) {
			m_progressBar.gameObject.SetActive (b);
		}
	}
	
	/// <summary>
	/// Starts the async load of "main" and sets the bar to 0.8. If the load is already done on a
	/// phone, it hides the bar and unloads its background texture, then yields until loading
	/// finishes.
	/// </summary>
	IEnumerator LoadScene ()
	{
		async_operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync ("main");

		if (m_progressBar) {
			m_progressBar.value = 0.8f;
		}
		
		if (async_operation.isDone && ToolUtils.isPhone ()) {
			m_progressBar.gameObject.SetActive (false);

			Texture tx = m_progressBar.transform.Find ("Background").GetComponent<Image> ().mainTexture;
			try
			{
				Resources.UnloadAsset (tx);
			} catch (Exception)
			{}
		}
		yield return async_operation;
	}

	public Shader depthShader;

	/// <summary>
	/// Runs once, guarded by m_rootRT. It gives the block Images a no-depth-test material: one is
	/// shared by left and right, one by top and bottom, and another by their RawImage "img"
	/// children.
	/// </summary>
	void initScreen ()
	{
		if (m_rootRT != null) {
			return;
		}
		m_rootRT = this.transform.GetComponent<RectTransform> ();
		scaler = this.GetComponent<CanvasScaler> ();

		leftBlock = this.transform.Find ("leftBlock");
		rightBlock = this.transform.Find ("rightBlock");
		if (depthShader == null) {
			depthShader = ShaderManager.Find ("sandy/SandyUINoDepthTestShader");
		}
		if (leftBlock != null && rightBlock != null) {
			Material mat = new Material (depthShader);
			mat.name = "blockNoDepthTest";
			Image img = leftBlock.GetComponent<Image> ();
			if (img) {
				img.material = mat;
			}
			img = rightBlock.GetComponent<Image> ();
			if (img) {
				img.material = mat;
			}
		}
		
		topBlock = this.transform.Find ("topBlock");
		bottomBlock = this.transform.Find ("bottomBlock");
		if (topBlock != null && bottomBlock != null) {
			Material mat = new Material (depthShader);
			mat.name = "blockNoDepthTest";
			Image img = topBlock.GetComponent<Image> ();
			if (img) {
				img.material = mat;
			}
			img = bottomBlock.GetComponent<Image> ();
			if (img) {
				img.material = mat;
			}
			Material mat2 = new Material (depthShader);
			mat2.name = "blockNoDepthTestRawImage";
			topBlockImg = topBlock.Find ("img");
			if (topBlockImg) {
				RawImage img2 = topBlockImg.GetComponent<RawImage> ();
				if (img2) {
					img2.material = mat2;
				}
			}
			bottomBlockImg = bottomBlock.Find ("img");
			if (bottomBlockImg) {
				RawImage img2 = bottomBlockImg.GetComponent<RawImage> ();
				if (img2) {
					img2.material = mat2;
				}
			}
		}
	}
	
	//开场加载画面背景动态化
	public void stopPicRound ()
	{
		// Cancels every Invoke on this behaviour, which includes the repeating drawImage.
		CancelInvoke ();
		pic_set_n = 0;
		SandyDebug.Log("GameLoading.cs stopPicRound");
	}

	/// <summary>
	/// Draws one picture at once, then swaps every pic_time seconds.
	/// </summary>
	public void showPicRound ()
	{
		if (pic_total == 0) {
			return;
		}
		drawImage ();
		InvokeRepeating ("drawImage", pic_time, pic_time);
		SandyDebug.Log("GameLoading.cs showPicRound");
	}

	void drawImage ()
	{
		bgImage.texture = getloadImage ();
	}
	
	/// <summary>
	/// Cycles pic_index through 1 to pic_total; with 3 pictures the order is 1, 2, 3, 1. Each
	/// texture is loaded on its first use and reused from pic_caches.
	/// </summary>
	Texture getloadImage ()
	{
		if (++pic_index > pic_total) {
			pic_index = 1;
		}

		SandyDebug.Log("GameLoading.cs getloadImage() idx : ", pic_index);

		string key = pic_index.ToString ();
		if (!pic_caches.ContainsKey (key)) {
			UnityEngine.Object obj = Resources.Load ("res/pic/bg_" + key);
			if (obj != null) {
				Texture t = obj as Texture;
				pic_caches.Add (key, t);
			}
		}
		return pic_caches [key];
	}

	private SandyProgressBar m_progressBar;

	public static SDK sdk;
	
	public static ShakePhone shake;
	
	public static GameLoading instance;

	private RectTransform leftBloackImg;
	private RectTransform rightBloackImg;

	/// <summary>
	/// Makes the scaler match height, so the design height fills the screen. The side blocks fill
	/// the extra width: each is anchored at the centre, with its pivot at the inner top corner, at
	/// x = ±320 and y = 568. Each is (root width - 640) / 2 wide, with its image one unit taller.
	/// screenLeftWidth records that width for Update, and the top and bottom blocks collapse to
	/// zero height.
	/// </summary>
	public void resetWidthScale ()
	{
		scaler.matchWidthOrHeight = 1;
		//恢复计算平级高度的值
		screenTopHeight = 0;

		if (leftBlock != null && rightBlock != null) {
			RectTransform lt_rt = leftBlock.GetComponent<RectTransform> ();
			lt_rt.anchorMin = new Vector2 (0.5f, 0.5f);
			lt_rt.anchorMax = new Vector2 (0.5f, 0.5f);
			lt_rt.pivot = new Vector2 (1f, 1f);
			lt_rt.anchoredPosition = new Vector2 (-c_DesignScreenWidth / 2, c_DesignScreenHeight / 2);
			lt_rt.sizeDelta = new Vector2 ((m_rootRT.rect.width - c_DesignScreenWidth) / 2f, c_DesignScreenHeight);
			
			if (leftBloackImg == null && leftBlock.transform.Find ("img") != null) {
				leftBloackImg = leftBlock.transform.Find ("img").GetComponent<RectTransform> ();
			}

			if (leftBloackImg != null) {
				Vector2 img_sz = leftBloackImg.sizeDelta;
				img_sz.x = lt_rt.sizeDelta.x;
				img_sz.y = lt_rt.sizeDelta.y + 1;
				leftBloackImg.sizeDelta = img_sz;
			}

			RectTransform rt_rt = rightBlock.GetComponent<RectTransform> ();
			rt_rt.anchorMin = new Vector2 (0.5f, 0.5f);
			rt_rt.anchorMax = new Vector2 (0.5f, 0.5f);
			rt_rt.pivot = new Vector2 (0f, 1f);
			rt_rt.anchoredPosition = new Vector2 (c_DesignScreenWidth / 2, c_DesignScreenHeight / 2);
			rt_rt.sizeDelta = new Vector2 ((m_rootRT.rect.width - c_DesignScreenWidth) / 2f, c_DesignScreenHeight);

			if (rightBloackImg == null && rightBlock.transform.Find ("img") != null) {
				rightBloackImg = rightBlock.transform.Find ("img").GetComponent<RectTransform> ();
			}
			if (rightBloackImg != null) {
				Vector2 img_sz = rightBloackImg.sizeDelta;
				img_sz.x = lt_rt.sizeDelta.x;
				img_sz.y = lt_rt.sizeDelta.y + 1;
				rightBloackImg.sizeDelta = img_sz;
			}

			screenLeftWidth = rt_rt.sizeDelta.x;

			Canvas leftn = leftBlock.GetComponent<Canvas> ();
			if (leftn != null) {
				leftn.sortingOrder = 999;
			}
			Canvas rightn = rightBlock.GetComponent<Canvas> ();
			if (rightn != null) {
				rightn.sortingOrder = 999;
			}
			
			leftBlock.gameObject.SetActive (true);
			if (leftBloackImg != null) {
				leftBloackImg.gameObject.SetActive (true);
			}
			rightBlock.gameObject.SetActive (true);
			if (rightBloackImg != null) {
				rightBloackImg.gameObject.SetActive (true);
			}
		}
		if (topBlock != null && bottomBlock != null) {
			RectTransform lt_rt = topBlock.GetComponent<RectTransform> ();
			lt_rt.sizeDelta = new Vector2 (c_DesignScreenWidth, 0);

			RectTransform rt_rt = bottomBlock.GetComponent<RectTransform> ();
			rt_rt.sizeDelta = new Vector2 (c_DesignScreenWidth, 0);
		}
	}

	/// <summary>
	/// Mirrors resetWidthScale: the scaler matches width, and the top and bottom blocks fill (root
	/// height - 1136) / 2 above and below the design area. screenTopHeight records that height.
	/// Their image canvases sort at 1000, above the blocks at 999, and the side blocks collapse to
	/// zero width.
	/// </summary>
	public void resetHeightScale ()
	{
		scaler.matchWidthOrHeight = 0;
		//恢复计算左右的值
		screenLeftWidth = 0;
		if (topBlock != null && bottomBlock != null) {
			RectTransform lt_rt = topBlock.GetComponent<RectTransform> ();
			lt_rt.anchorMin = new Vector2 (0.5f, 0.5f);
			lt_rt.anchorMax = new Vector2 (0.5f, 0.5f);
			lt_rt.pivot = new Vector2 (0.5f, 0f);
			lt_rt.anchoredPosition = new Vector2 (0, c_DesignScreenHeight / 2);
			lt_rt.sizeDelta = new Vector2 (c_DesignScreenWidth, (m_rootRT.rect.height - c_DesignScreenHeight) / 2f);

			RectTransform rt_rt = bottomBlock.GetComponent<RectTransform> ();
			rt_rt.anchorMin = new Vector2 (0.5f, 0.5f);
			rt_rt.anchorMax = new Vector2 (0.5f, 0.5f);
			rt_rt.pivot = new Vector2 (0.5f, 1f);
			rt_rt.anchoredPosition = new Vector2 (0, -c_DesignScreenHeight / 2);
			rt_rt.sizeDelta = new Vector2 (c_DesignScreenWidth, (m_rootRT.rect.height - c_DesignScreenHeight) / 2f);

			screenTopHeight = rt_rt.sizeDelta.y;
	
			Canvas topn = topBlock.GetComponent<Canvas> ();
			if (topn != null) {
				topn.sortingOrder = 999;
			}
			Canvas btomn = bottomBlock.GetComponent<Canvas> ();
			if (btomn != null) {
				btomn.sortingOrder = 999;
			}
			//没有这个代码提审不能更改相册
			if (topBlockImg) {
				Canvas img1 = topBlockImg.GetComponent<Canvas> ();
				if (img1 != null) {
					img1.sortingOrder = 1000;
				}
			}
			if (bottomBlockImg) {
				Canvas img2 = bottomBlockImg.GetComponent<Canvas> ();
				if (img2 != null) {
					img2.sortingOrder = 1000;
				}
			}
			
			topBlock.gameObject.SetActive (true);
			bottomBlock.gameObject.SetActive (true);
		}
		if (leftBlock != null && rightBlock != null) {
			RectTransform lt_rt = leftBlock.GetComponent<RectTransform> ();
			lt_rt.sizeDelta = new Vector2 (0, c_DesignScreenHeight);

			RectTransform rt_rt = rightBlock.GetComponent<RectTransform> ();
			rt_rt.sizeDelta = new Vector2 (0, c_DesignScreenHeight);
		}
	}
}

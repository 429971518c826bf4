/*
 * Keeps the UI canvas fitted to a 640 by 1136 design area and fills the leftover screen with bar
 * objects. Update polls the root rect size and relayouts on any change. Wider screens get left and
 * right bars with the scaler matched to height; taller screens get top and bottom bars with the
 * scaler matched to width. It flips between these two modes when the computed bar size goes
 * negative. Start registers the instance as the static root, gives the bars no-depth-test
 * materials, and creates shared containers and the popup animation used elsewhere. The class also
 * attaches, shows and removes an existing login loading screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandyUIRoot : SandyMonoBehaviour, ISandyUIRoot {

    /// <summary>
    /// Set in Start, so Instance returns null until Start has run.
    /// </summary>
    public static SandyUIRoot root;

    /// <summary>
    /// Design size in canvas units; each bar's size is the root rect size minus these, halved.
    /// </summary>
    public static int c_DesignScreenWidth = 640;
    public static int c_DesignScreenHeight = 1136;

	public RectTransform m_rootRT;

	/// <summary>
	/// Selects the layout mode: true lays out side bars with the scaler matched to height, false
	/// lays out top and bottom bars matched to width.
	/// </summary>
	public bool bCanvasScalerWidth=true;

    /// <summary>
    /// Last root rect size seen. Both start at 0, so the first check lays out as soon as the rect
    /// has a size, and setting them back to 0 forces a relayout.
    /// </summary>
    private float lastwidth;
    private float lastheight;
	/// <summary>
	/// Width of one side bar, or height of one top or bottom bar, from the last layout; the mode in
	/// use sets the other value to 0.
	/// </summary>
	public float screenLeftWidth;
	public float screenTopHeight;

	//分辨率比较宽的时候，UI左右两块黑边的图片
	private RectTransform leftBloackImg;
	/// <summary>
	/// img children of the side bars, looked up on the first layout that finds them and resized
	/// with the bars every time.
	/// </summary>
	private RectTransform rightBloackImg;


    public GameObject cacheUIContainer;

	/// <summary>
	/// 分辨率比较宽的时候，UI左右Block类
	/// </summary>
	protected Transform leftBlock;
	/// <summary>
	/// Kept from the last layout so checkClickInLeftOrRight can test against the side bars.
	/// </summary>
	protected RectTransform leftRect;
	protected Transform rightBlock;
	protected RectTransform rightRect;



	/// <summary>
	/// 分辨率比较窄（比较宽）的时候，UI上下Block类
	/// </summary>
	protected Transform topBlock;
	protected Transform bottomBlock;

	protected Transform topBlockImg;
	protected Transform bottomBlockImg;
	protected Transform leftBlockImg;
	protected Transform rightBlockImg;

    public GameObject sceneContainer;

    public static GameObject delUIobj;

    public static CanvasScaler scaler;
    public static Canvas uiCanvas;

    bool m_bShowUILoadingBG = true;

    UILoading m_UILoading;

	public SandyUIRoot(){
	}

	public static SandyUIRoot Instance(){
		return SandyUIRoot.root;
	}

	/// <summary>
	/// Example: in width mode with a root 800 wide, each side bar is (800 - 640) / 2 = 80. A root
	/// 600 wide gives -20, so the mode flips, the stored sizes are zeroed and the next frame lays
	/// out top and bottom bars instead.
	/// </summary>
	void Update () {
	
		if (!started) {
			return;
		}
		if(bCanvasScalerWidth){
			if(lastwidth != m_rootRT.rect.width || lastheight != m_rootRT.rect.height)
			{
				lastwidth = m_rootRT.rect.width;
				lastheight = m_rootRT.rect.height;
				resetWidthScale();
				if(screenLeftWidth < 0)
				{
					bCanvasScalerWidth = false;
					lastwidth = 0;
					lastheight = 0;
				}
			}
		}else{
			if(lastwidth != m_rootRT.rect.width || lastheight != m_rootRT.rect.height)
			{

				lastwidth = m_rootRT.rect.width;
				lastheight = m_rootRT.rect.height;
				resetHeightScale();

				if(screenTopHeight < 0)
				{
					bCanvasScalerWidth = true;
					lastwidth = 0;
					lastheight = 0;
				}
			}
		}
	}

	public void resetWidthScale(){

		// Matching height (1) fixes the canvas height at the design height, so extra width appears
		// as side bars; the top and bottom bars are collapsed to zero height further down.
		scaler.matchWidthOrHeight = 1;

		screenTopHeight = 0;

		if(leftBlock != null && rightBlock != null)
		{
			RectTransform tmpRect;

			tmpRect = leftBlock.GetComponent<RectTransform>();
			leftRect = tmpRect;

			tmpRect.anchorMin = new Vector2(0.5f, 0.5f);
			tmpRect.anchorMax = new Vector2(0.5f, 0.5f);

			// The left bar's top-right corner is pinned at (-320, 568), the design area's
			// top-left, so it grows leftward. The right bar mirrors this from (320, 568). With an
			// 800-wide root, both are 80 by 1136 and cover exactly the width outside the design
			// area.
			tmpRect.pivot = new Vector2(1.0f, 1.0f);
			tmpRect.anchoredPosition = new Vector2(-c_DesignScreenWidth/2, c_DesignScreenHeight/2);
			tmpRect.sizeDelta = new Vector2((m_rootRT.rect.width - c_DesignScreenWidth)/2, c_DesignScreenHeight);

            //在这里测试 避免多算1次分辨率
            if (leftBloackImg == null && leftBlock.transform.Find("img") != null) {

                leftBloackImg = leftBlock.transform.Find("img").GetComponent<RectTransform>();
            }

            if (leftBloackImg != null)
            {
                // The img child copies the bar size with one extra unit of height.
                var tmpSizeDelta = leftBloackImg.sizeDelta;
                tmpSizeDelta.x = tmpRect.sizeDelta.x;
                tmpSizeDelta.y = tmpRect.sizeDelta.y + 1;
                leftBloackImg.sizeDelta = tmpSizeDelta;
            }


			tmpRect = rightBlock.GetComponent<RectTransform>();
			rightRect = tmpRect;
			tmpRect.anchorMin = new Vector2(0.5f, 0.5f);
			tmpRect.anchorMax = new Vector2(0.5f, 0.5f);

			tmpRect.pivot = new Vector2(0.0f, 1.0f);
			tmpRect.anchoredPosition = new Vector2(c_DesignScreenWidth/2, c_DesignScreenHeight/2);
			tmpRect.sizeDelta = new Vector2((m_rootRT.rect.width - c_DesignScreenWidth)/2, c_DesignScreenHeight);

            if (rightBloackImg == null && rightBlock.transform.Find("img") != null)
            {
                rightBloackImg = rightBlock.transform.Find("img").GetComponent<RectTransform>();
            }

            if (rightBloackImg != null)
            {
                var tmpSizeDelta = rightBloackImg.sizeDelta;
                tmpSizeDelta.x = tmpRect.sizeDelta.x;
                tmpSizeDelta.y = tmpRect.sizeDelta.y + 1;
                rightBloackImg.sizeDelta = tmpSizeDelta;
            }

			// Read from the right bar, which has the same width as the left one; Update uses it to
			// detect a screen narrower than the design.
			screenLeftWidth = tmpRect.sizeDelta.x;


            // Side bars sort at 999; the top and bottom bars use 1999 and their images 2000.
            Canvas tmpCanvas = leftBlock.GetComponent<Canvas>();
            if (tmpCanvas != null)
            {
                tmpCanvas.sortingOrder = 999;
            }

            tmpCanvas = rightBlock.GetComponent<Canvas>();
            if (tmpCanvas != null)
            {
                tmpCanvas.sortingOrder = 999;
            }

		}

		if(topBlock != null && bottomBlock != null)
		{
			RectTransform tmpRect;
			tmpRect = topBlock.GetComponent<RectTransform>();
			tmpRect.sizeDelta = new Vector2(c_DesignScreenWidth, 0);

			tmpRect = bottomBlock.GetComponent<RectTransform>();
			tmpRect.sizeDelta = new Vector2(c_DesignScreenWidth, 0);
		}
	}

	public void resetHeightScale(){

		// Matching width (0) fixes the canvas width at 640, so extra height appears as top and
		// bottom bars, each (height - 1136) / 2 tall. A 1336-high root gives 100 each.
		scaler.matchWidthOrHeight = 0;
		screenLeftWidth = 0;
		if(topBlock != null && bottomBlock != null)
		{
			RectTransform tmpRect;
			tmpRect = topBlock.GetComponent<RectTransform>();
			tmpRect.anchorMin = new Vector2(0.5f, 0.5f);
			tmpRect.anchorMax = new Vector2(0.5f, 0.5f);
			// The top bar pivots on its bottom edge at y 568 and grows upward; the bottom bar
			// pivots on its top edge at -568 and grows downward.
			tmpRect.pivot = new Vector2(0.5f, 0f);
			tmpRect.anchoredPosition = new Vector2(0, c_DesignScreenHeight/2);
			tmpRect.sizeDelta = new Vector2(c_DesignScreenWidth, (m_rootRT.rect.height - c_DesignScreenHeight)/2);

			tmpRect = bottomBlock.GetComponent<RectTransform>();
			tmpRect.anchorMin = new Vector2(0.5f, 0.5f);
			tmpRect.anchorMax = new Vector2(0.5f, 0.5f);
			tmpRect.pivot = new Vector2(0.5f, 1f);
			tmpRect.anchoredPosition = new Vector2(0, -c_DesignScreenHeight/2);
			tmpRect.sizeDelta = new Vector2(c_DesignScreenWidth, (m_rootRT.rect.height - c_DesignScreenHeight)/2);
			screenTopHeight = tmpRect.sizeDelta.y;

            Canvas tmpCanvas = topBlock.GetComponent<Canvas>();
            if (tmpCanvas != null)
            {
                tmpCanvas.sortingOrder = 1999;
            }

            tmpCanvas = bottomBlock.GetComponent<Canvas>();
            if (tmpCanvas != null)
            {
                tmpCanvas.sortingOrder = 1999;
            }

            if (topBlockImg)
            {
                tmpCanvas = topBlockImg.GetComponent<Canvas>();
                if (tmpCanvas != null)
                {
                    tmpCanvas.sortingOrder = 2000;
                }
            }

            if (bottomBlockImg)
            {
                tmpCanvas = bottomBlockImg.GetComponent<Canvas>();
                if (tmpCanvas != null)
                {
                    tmpCanvas.sortingOrder = 2000;
                }
            }
            
		}

		if(leftBlock != null && rightBlock != null)
		{
			RectTransform tmpRect;
			tmpRect = leftBlock.GetComponent<RectTransform>();
            // leftRect and rightRect are refreshed here too, so click tests in this mode use the
            // zero-width side bars.
            leftRect = tmpRect;
			tmpRect.sizeDelta = new Vector2(0, c_DesignScreenHeight);

			tmpRect = rightBlock.GetComponent<RectTransform>();
            rightRect = tmpRect;
			tmpRect.sizeDelta = new Vector2(0, c_DesignScreenHeight);
		}
		
	}

	public bool checkClickInLeftOrRight(Vector2 v){
		
		// Tests the screen point against both side bars through the UI camera and returns true if
		// either contains it.
		if (RectTransformUtility.RectangleContainsScreenPoint(leftRect, v, SandyCore.uiCamera)
			|| RectTransformUtility.RectangleContainsScreenPoint(rightRect, v, SandyCore.uiCamera))
		{
			return true;
		}

		return false;
	

	}

    public virtual void Start()
    {      
        // root is set before the started check, so a repeated Start call re-registers this
        // instance but skips the setup below.
        SandyUIRoot.root = this;

        if (started)
        {
            return;
        }

        startMono();

        m_rootRT = this.transform.GetComponent<RectTransform>();

        {
            leftBlock = this.transform.Find("leftBlock");
            rightBlock = this.transform.Find("rightBlock");
            if (leftBlock != null && rightBlock != null)
            {
                // Each bar pair shares one material for its Image components and a separate one
                // for the RawImage img children, both from the same shader. Missing components are
                // skipped.
                Material blockMat = new Material(ShaderManager.Find("sandy/SandyUINoDepthTestShader"));
                blockMat.name = "blockNoDepthTest";

                Image tmpImg = leftBlock.GetComponent<Image>();
                if (tmpImg)
                {
                    tmpImg.material = blockMat;
                }

                tmpImg = rightBlock.GetComponent<Image>();
                if (tmpImg)
                {
                    tmpImg.material = blockMat;
                }

                Material blockImgMat = new Material(ShaderManager.Find("sandy/SandyUINoDepthTestShader"));
                blockImgMat.name = "blockNoDepthTestRawImage";

                leftBlockImg = leftBlock.Find("img");
                if (leftBlockImg)
                {
                    RawImage tmpRawImg = leftBlockImg.GetComponent<RawImage>();
                    if (tmpRawImg)
                    {
                        tmpRawImg.material = blockImgMat;
                    }
                }

                rightBlockImg = rightBlock.Find("img");
                if (rightBlockImg)
                {
                    RawImage tmpRawImg = rightBlockImg.GetComponent<RawImage>();
                    if (tmpRawImg)
                    {
                        tmpRawImg.material = blockImgMat;
                    }
                }
            }
        }
        {
            topBlock = this.transform.Find("topBlock");
            bottomBlock = this.transform.Find("bottomBlock");
            if (topBlock != null && bottomBlock != null)
            {
                Material blockMat = new Material(ShaderManager.Find("sandy/SandyUINoDepthTestShader"));
                blockMat.name = "blockNoDepthTest";

                Image tmpImg = topBlock.GetComponent<Image>();
                if (tmpImg)
                {
                    tmpImg.material = blockMat;
                }

                tmpImg = bottomBlock.GetComponent<Image>();
                if (tmpImg)
                {
                    tmpImg.material = blockMat;
                }

                Material blockImgMat = new Material(ShaderManager.Find("sandy/SandyUINoDepthTestShader"));
                blockImgMat.name = "blockNoDepthTestRawImage";

                topBlockImg = topBlock.Find("img");
                if (topBlockImg)
                {
                    RawImage tmpRawImg = topBlockImg.GetComponent<RawImage>();
                    if (tmpRawImg)
                    {
                        tmpRawImg.material = blockImgMat;
                    }
                }

                bottomBlockImg = bottomBlock.Find("img");
                if (bottomBlockImg)
                {
                    RawImage tmpRawImg = bottomBlockImg.GetComponent<RawImage>();
                    if (tmpRawImg)
                    {
                        tmpRawImg.material = blockImgMat;
                    }
                }
            }
        }


        scaler = this.GetComponent<CanvasScaler>();
        uiCanvas = this.GetComponent<Canvas>();
        uiCanvas.pixelPerfect = false;
        uiCanvas.overridePixelPerfect = false;


        // delUIobj is created under the root and given to SandyPopupwinCache before
        // SandyPopupwinManager.initCont is called.
        delUIobj = new GameObject();
        delUIobj.name = "delUIobj";
        SandyUITools.addChild(delUIobj, this.gameObject, true);
        SandyPopupwinCache.delUIobj = delUIobj;
        SandyPopupwinManager.Instance().initCont();



        sceneContainer = new GameObject();
        sceneContainer.name = "sceneContainer";
        sceneContainer.AddComponent<SandyPanel>();

        SandyUITools.addChild(sceneContainer, this.gameObject, true);

        {
            // Removes an object named batsp if one exists, then sets GameMain.s_UIRootStart.
            var tmpobj = GameObject.Find("batsp");
            if (tmpobj != null)
            {
                GameObject.Destroy(tmpobj);
            }

            GameMain.s_UIRootStart = true;

        }

        {

            // The popAnim prefab is loaded from Resources and instantiated once; its Animation is
            // shared through SandyCore.popAnim.
            GameObject tmpobj = GameObject.Instantiate(Resources.Load("anim/popAnim", typeof(GameObject))) as GameObject;

            SandyCore.popAnim = tmpobj.GetComponent<Animation>();

        }

        cacheUIContainer = new GameObject();
        cacheUIContainer.name = "cacheUIContainer";
        SandyUITools.addChild(cacheUIContainer,transform, true);

        // Runs Update once now so that, once started is set, the bars are laid out before the
        // first frame instead of waiting for it.
        Update();

	}

    public CanvasScaler getCanvsScaler() {
        return scaler;
    }

    /// <summary>
    /// Shows the loading screen if one is attached; otherwise it tries to attach one, which does
    /// nothing until an object named uiLoadingLogin(Clone) exists under the root.
    /// </summary>
    public void showUILoading() {


        if (m_UILoading != null) {

            m_UILoading.show(false);
            return;
        }

        initUILoading();

    }

    void initUILoading() {

        // The early return limits Loading.onLoginUIOK to one call per attached screen. The first
        // attach also shows the screen and applies the stored background flag.
        if (m_UILoading != null) {

            return;
        }

        Transform tmp = SandyUIRoot.root.transform.Find("uiLoadingLogin(Clone)");

		if(tmp == null){
			return;
		}

		m_UILoading = tmp.GetComponent<UILoading>();

        m_UILoading.show(false);

        refreshShowUILoadingBG();

        Loading.Instance().onLoginUIOK();
    }


	public void hideUILoading(){

		if (m_UILoading == null) {
			return;
		}

        // Destroys the loading screen and drops the reference, so a later showUILoading searches
        // for a new one; GameMain.delBg_1 is then called.
        GameObject.Destroy(m_UILoading.gameObject);
		m_UILoading = null;

        GameMain.Instance().delBg_1();

	}

    public UILoading getUILoading() { 
    
        return m_UILoading;
    }

    public void showUILoadingBG(bool bShow) {

        // The flag is stored even with no loading screen attached, and initUILoading applies it
        // when a screen is attached.
        m_bShowUILoadingBG = bShow;

        refreshShowUILoadingBG();
    
    }

    void refreshShowUILoadingBG() {

        if (m_UILoading)
        {
            m_UILoading.showBG(m_bShowUILoadingBG, false);
        }
    

    }


    public void movePopwinFront() {
        SandyPopupwinManager.Instance().movePopwinFront();
    }
}

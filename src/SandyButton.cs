/*
 * A Unity UI button wrapper built on SandyComponent. On wake it finds the Button, the Image and a
 * child "Label" Text, and records the image's starting material so greying can be undone. The
 * source property sets the sprite from "atlasPath.spriteName" strings: an atlas already held by
 * SandyThemeManager is applied at once, otherwise a SandyLoader fetches it and onLoaderComplete
 * applies it, and both paths dispatch onCompleteEvent. Pointer down/up/exit triggers shrink the
 * button while pressed and, with continueMouseDownBool set, drive a frame listener that repeats
 * continueMouseDownEvent. When SandyCore.s_bFreshmanHelp is set, saveState removes the pressed
 * feedback and recoverState restores it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SandyButton : SandyComponent
{
    public Button _button;
    /// <summary>
    /// Set once _createEventDownUpOut has added its trigger entries, so repeated hook creation
    /// never registers duplicate callbacks.
    /// </summary>
    private bool _bCreateButtonDownUpOut = false;
    public Text _labelComp;
    public Image _btnImg;
    /// <summary>
    /// Cached value returned by the alpha getter; buttonNormalAlpha changes the image colour
    /// without updating this cache.
    /// </summary>
    private float _alpha = 1;
    /// <summary>
    /// Holds label text assigned before a Label Text exists; myAwake copies it into the Text when
    /// one is found.
    /// </summary>
    private string _label = string.Empty;
    private string _source;
    private string _spriteName;
    private Sprite[] sprites;
    public SandyLoader atlasloader;
    public string loadBindScene;
    /// <summary>
    /// Held-press frame counter: -1 means not held, _onButtonDown sets 0, _Update increments it,
    /// and from 10 onwards continueMouseDownEvent fires every frame.
    /// </summary>
    private int _continueMouseDownBool_n = -1;
    /// <summary>
    /// Id returned by TimeManager.addFrameListener; 0 means no listener is registered, which
    /// _startFrame checks before registering.
    /// </summary>
    private int frame_n;
    /// <summary>
    /// Makes Dispose run its body only on the first call.
    /// </summary>
    private bool child_dispose;
    public bool continueMouseDownBool = false;
    public bool _enbaleClickScale = true;
    /// <summary>
    /// Sprite shown before setSelected(true) swapped in the pressed sprite; setSelected(false) puts
    /// it back and clears it.
    /// </summary>
    protected Sprite _normalSpriteCopy;
    private ColorBlock savePressedColor;
    private SpriteState savePressedSprite;
    /// <summary>
    /// Material the image had at wake; toGray(false) and the state save/restore assign it back so
    /// greying does not lose a custom material.
    /// </summary>
    private Material saveMaterial;
    /// <summary>
    /// True between _saveState and _recoverState, making each of them act only once per cycle.
    /// </summary>
    private bool bSaved;

    /// <summary>
    /// Runs the base-class image checks on _btnImg; it is called after an atlas sprite is applied,
    /// after toGray(false) restores the material and during state save/restore.
    /// </summary>
    public void checkMaterialKeyword()
    {
        _checkImageSpriteEmptyUseMaterial(_btnImg);
        _checkMaterialKeyword(_btnImg);
    }


    protected override void myAwake()
    {
        // Property setters and public methods call this on every use, so the _myAwake early return
        // keeps the lookups below from repeating.
        if (_myAwake) return;
        base.myAwake();
        try
        {
            var lb = transform.Find("Label");
            if (lb != null)
            {
                _labelComp = lb.GetComponent<Text>();
            }
        }
        catch (System.Exception)
        {
            // An exception here ends wake-up early, leaving _button and _btnImg unset.
            return;
        }

        _button = GetComponent<Button>();
        // A label set before wake is pushed into the Text now.
        if (!string.IsNullOrEmpty(_label) && _labelComp != null)
        {
            _labelComp.text = _label;
        }
        _btnImg = GetComponent<Image>();
        if (_btnImg != null)
        {
            // Captured before any greying changes the material, so this is the baseline
            // toGray(false) returns to.
            saveMaterial = _btnImg.material;
            checkMaterialKeyword();
        }
        if (_button != null)
        {
            // Routing the inspector's interactable flag through setEnabled also greys a
            // non-interactable button and turns off its raycasts.
            setEnabled(_button.interactable);
        }
        //新手引导时，保存按钮的状态
        if (SandyCore.s_bFreshmanHelp)
        {
            saveState();
        }
    }

    public bool enbaleClickScale
    {
        get { return _enbaleClickScale; }
        set { _enbaleClickScale = value; }
    }

    #region button property
    /// <summary>
    /// Reads and writes the alpha of the Button's target image directly, independent of the alpha
    /// property and its cache.
    /// </summary>
    public float buttonNormalAlpha
    {
        get
        {
            if (_button.image != null)
            {
                return _button.image.color.a;
            }
            return 1f;
        }
        set
        {
            myAwake();
            if (_button.image != null)
            {
                Color color = _button.image.color;
                color.a = value;
                _button.image.color = color;
            }
        }
    }

    /// <summary>
    /// Only has effect under SpriteSwap; SpriteState is a struct, so it is copied, edited and
    /// assigned back as a whole.
    /// </summary>
    public Sprite hoverSprite
    {
        get
        {
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                return _button.spriteState.highlightedSprite;
            }
            return null;
        }
        set
        {
            myAwake();
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                SpriteState sprites = _button.spriteState;
                sprites.highlightedSprite = value;
                _button.spriteState = sprites;
            }
        }
    }

    /// <summary>
    /// Splits at the last dot: "ui/common.btn_hover" gives atlas "ui/common" and key "btn_hover";
    /// with no dot the key is empty. If the atlas is not already held it returns without loading
    /// anything.
    /// </summary>
    public void set_hoverSprite_source(string _ss)
    {
        string source = _ss;
        string key = string.Empty;
        if (source.LastIndexOf(".") != -1)
        {
            source = source.Substring(0, source.LastIndexOf("."));
            key = _ss.Substring(_ss.LastIndexOf(".") + 1);
        }
        UIAtlas atlas = SandyThemeManager.getAtlas(source);
        if (atlas == null)
        {
            return;
        }
        // Assigning through the property means the sprite is ignored unless the transition is
        // SpriteSwap.
        this.hoverSprite = atlas.getSprite(key);
    }


    public Sprite pressedSprite
    {
        get
        {
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                return _button.spriteState.pressedSprite;
            }
            return null;
        }
        set
        {
            myAwake();
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                SpriteState sprites = _button.spriteState;
                sprites.pressedSprite = value;
                _button.spriteState = sprites;
            }
        }
    }

    /// <summary>
    /// Same split and lookup as set_hoverSprite_source, applied to the pressed sprite.
    /// </summary>
    public void set_pressedSprite_source(string _ss)
    {
        string source = _ss;
        string key = string.Empty;
        if (source.LastIndexOf(".") != -1)
        {
            source = source.Substring(0, source.LastIndexOf("."));
            key = _ss.Substring(_ss.LastIndexOf(".") + 1);
        }
        UIAtlas atlas = SandyThemeManager.getAtlas(source);
        if (atlas == null)
        {
            return;
        }
        this.pressedSprite = atlas.getSprite(key);
    }

    public Sprite disabledSprite
    {
        get
        {
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                return _button.spriteState.disabledSprite;
            }
            return null;
        }
        set
        {
            myAwake();
            if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                SpriteState sprites = _button.spriteState;
                sprites.disabledSprite = value;
                _button.spriteState = sprites;
            }
        }
    }

    /// <summary>
    /// Same split and lookup as set_hoverSprite_source, applied to the disabled sprite.
    /// </summary>
    public void set_disabledSprite_source(string _ss)
    {
        string source = _ss;
        string key = string.Empty;
        if (source.LastIndexOf(".") != -1)
        {
            source = source.Substring(0, source.LastIndexOf("."));
            key = _ss.Substring(_ss.LastIndexOf(".") + 1);
        }
        UIAtlas atlas = SandyThemeManager.getAtlas(source);
        if (atlas == null)
        {
            return;
        }
        this.disabledSprite = atlas.getSprite(key);
    }

    /// <summary>
    /// Maps 0 to None, 1 to ColorTint, 2 to SpriteSwap and 3 to Animation; any other value leaves
    /// the transition unchanged.
    /// </summary>
    public void setTransition(int n)
    {
        myAwake();
        if (n == 0)
        {
            _button.transition = Selectable.Transition.None;
        }
        else if (n == 1)
        {
            _button.transition = Selectable.Transition.ColorTint;
        }
        else if (n == 2)
        {
            _button.transition = Selectable.Transition.SpriteSwap;
        }
        else if (n == 3)
        {
            _button.transition = Selectable.Transition.Animation;
        }
    }

    /// <summary>
    /// Sets the target image sprite directly, without the material check the source path performs.
    /// </summary>
    public Sprite normalSprite
    {
        get
        {
            if (_button.image != null)
            {
                return _button.image.sprite;
            }
            return null;
        }
        set
        {
            myAwake();
            if (_button.image != null)
            {
                _button.image.sprite = value;
            }
        }
    }
    #endregion
    public string source
    {
        get { return _source; }
        set
        {
            myAwake();
            //添加版本号
            if (!string.IsNullOrEmpty(SandyVer.res_v) && !string.IsNullOrEmpty(value) && !value.StartsWith(SandyVer.res_v))
            {
                value = SandyVer.res_v + value;
            }
            // Re-assigning the current source skips the reload but still dispatches
            // onCompleteEvent, so a caller waiting for completion is answered either way.
            if (source == value)
            {
                SandyEvent se = new SandyEvent(SandyEventEnum.onCompleteEvent);
                se.target = this;
                dispatchEvent(se);
                return;
            }
            _source = value;
            loadAssetImg();
        }
    }

    private void loadAssetImg()
    {
        // Splits the stored source at its last dot into atlas path and _spriteName, as in
        // set_hoverSprite_source.
        if (string.IsNullOrEmpty(source))
        {
            return;
        }
        string url = _source;
        int n = url.LastIndexOf(".");
        if (n != -1)
        {
            _spriteName = url.Substring(n + 1);
            url = url.Substring(0, n);
        }
        UIAtlas atlas = SandyThemeManager.getAtlas(url);
        // When the atlas is not held yet, loading is handed to loadImgAtlas and completion is
        // reported later by onLoaderComplete.
        if (atlas == null) //加载图片集
        {
            loadImgAtlas();
            return;
        }
        sprites = atlas.sprites;
        if (sprites != null && sprites.Length > 0)
        {
            // With no sprite name, the first non-null sprite in the atlas is shown.
            if (string.IsNullOrEmpty(_spriteName)) // 不设置spriteName 显示第一个sprite
            {
                for (int i = 0; i < sprites.Length; i++)
                {
                    if (sprites[i] != null)
                    {
                        _button.image.sprite = sprites[i];
                        checkMaterialKeyword();
                        break;
                    }
                }
            }
            else
            {
                _button.image.sprite = atlas.getSprite(_spriteName);
                checkMaterialKeyword();
            }
        }
        // After a sprite is applied the button is reset to full alpha and show(false) is called
        // before completion is announced.
        alpha = 1;
        show(false);
        SandyEvent event2 = new SandyEvent(SandyEventEnum.onCompleteEvent);
        event2.target = this;
        dispatchEvent(event2);
    }

    //根据bindpop，设置scene
    private void setDataScene()
    {
        // Scene choice: an empty scene or scene50 is replaced by bindPop when that is non-empty,
        // and a non-empty loadBindScene overrides both.
        if (string.IsNullOrEmpty(resData.scene) || resData.scene == SandySceneEnum.scene50)
        {
            var bindpop = bindPop;
            if (!string.IsNullOrEmpty(bindpop))
            {
                resData.scene = bindpop;
            }
        }
        if (!string.IsNullOrEmpty(loadBindScene))
        {
            resData.scene = loadBindScene;
        }
    }
    private void loadImgAtlas()
    {
        // The loader URL is the part before the first dot and the atlas name is its last path
        // segment: "v2/ui/common.btn" gives url "v2/ui/common" and atlas "common".
        string[] strArr = StringUtils.split(source, '.');
        resData = SandyUITools.createResData();
        resData.type = U3dObjectEnum.Gameobject_t;
        resData.url = strArr[0];
        strArr = StringUtils.split(strArr[0], '/');
        resData.atlas = strArr[strArr.Length - 1];
        resData.userResourcesLoad = true;
        setDataScene();
        // The loader and its two listeners are created once and reused for every later source
        // change.
        if (atlasloader == null)
        {
            atlasloader = new SandyLoader();
            atlasloader.addEventListener(SandyEventEnum.onCompleteEvent, onLoaderComplete);
            atlasloader.addEventListener(SandyEventEnum.onErrorEvent, onLoadAtlasError);
        }
        atlasloader.fromImage = true;
        atlasloader.load(resData);
    }

    private void onLoadAtlasError(SandyEvent e)
    {
        SandyDebug.LogWarning("load atlas error", this.source);
    }

    private void onLoaderComplete(SandyEvent e)
    {
        // The load can finish after the button has lost its Button or image, in which case the
        // result is dropped.
        if (_button == null)
        {
            return;
        }
        if (_button.image == null)
        {
            return;
        }
        sprites = null;
        // Re-reads _source at completion time, so the sprite chosen follows the latest source
        // value rather than the one the load started with.
        string si = _source;
        int iIndex = si.LastIndexOf(".");
        if (iIndex != -1)
        {
            _spriteName = si.Substring(iIndex + 1);
            si = si.Substring(0, iIndex);
        }
        // Expects the finished load to have made the atlas available through SandyThemeManager.
        UIAtlas atlas = SandyThemeManager.getAtlas(si);

        sprites = atlas.sprites;
        if (sprites != null && sprites.Length > 0)
        {
            if (string.IsNullOrEmpty(_spriteName)) // 不设置spriteName 显示第一个sprite
            {
                for (int i = 0; i < sprites.Length; i++)
                {
                    if (sprites[i] != null)
                    {
                        _button.image.sprite = sprites[i];
                        checkMaterialKeyword();
                        break;
                    }
                }
            }
            else
            {
                _button.image.sprite = atlas.getSprite(_spriteName);
                checkMaterialKeyword();
            }
        }

        alpha = 1;
        show(false);
        SandyEvent event1 = new SandyEvent(SandyEventEnum.onCompleteEvent);
        event1.target = this;
        dispatchEvent(event1);
    }

    /// <summary>
    /// Stores the value and writes it to the image colour only when it differs from the current
    /// alpha.
    /// </summary>
    public float alpha
    {
        get { return _alpha; }

        set
        {
            myAwake();
            _alpha = value;
            if (_btnImg != null)
            {
                Color c = _btnImg.color;
                if (c.a != value)
                {
                    c.a = value;
                    _btnImg.color = c;
                }
            }
        }
    }

    public string label
    {
        // Prefers the live Text content; _label is only the fallback before a Text exists.
        get
        {
            if (_labelComp != null)
            {
                return _labelComp.text;
            }
            return _label;
        }

        set
        {
            myAwake();
            if (_labelComp != null)
            {
                _labelComp.text = value;
            }
            else
            {
                _label = value;
            }
        }
    }

    #region framelistener
    private void _Update(params object[] args)
    {
        // Worked trace: press sets the counter to 0; frames 1 to 9 only count, and the tenth frame
        // and every frame after it fire continueMouseDownEvent until up or exit resets it to -1.
        if (_continueMouseDownBool_n >= 0)
        {
            ++_continueMouseDownBool_n;
            if (_continueMouseDownBool_n >= 10)
            {
                SandyEvent event1 = new SandyEvent(SandyEventEnum.continueMouseDownEvent);
                event1.target = this;
                dispatchEvent(event1);
            }
        }
    }

    private void _startFrame()
    {
        // A positive id means the listener is already registered; the game object name labels the
        // listener.
        if (frame_n > 0)
        {
            return;
        }
        frame_n = TimeManager.Instance().addFrameListener(_Update, "SandyButton/" + gameObject.name);
    }

    private void _stopFrame()
    {
        stopFrame();
    }

    /// <summary>
    /// Removes the listener by its id and resets frame_n to 0 so _startFrame may register again
    /// later.
    /// </summary>
    public void stopFrame()
    {
        TimeManager.Instance().removeFrameListener(frame_n);
        frame_n = 0;
    }
    #endregion

    public override void Dispose()
    {
        // Base disposal runs before the frame listener is removed; the flag stops a second call
        // from repeating both.
        if (child_dispose)
        {
            return;
        }
        child_dispose = true;
        base.Dispose();
        this._stopFrame();
    }

    /// <summary>
    /// Adds PointerDown, PointerUp and PointerExit entries to the base event trigger. If no trigger
    /// is available the flag stays false, so a later hook creation tries again.
    /// </summary>
    protected void _createEventDownUpOut()
    {
        if (_bCreateButtonDownUpOut)
        {
            return;
        }
        this.addEventTrigger();
        if (_eventTrigger == null)
        {
            return;
        }
        EventTrigger.Entry entry2 = new EventTrigger.Entry();
        UnityEngine.Events.UnityAction<BaseEventData> callback1 = ((x) => _onButtonDown(x));
        _addCallback(entry2, EventTriggerType.PointerDown, callback1);
        EventTrigger.Entry entry3 = new EventTrigger.Entry();
        UnityEngine.Events.UnityAction<BaseEventData> callback2 = ((x) => _onButtonUp(x));
        _addCallback(entry3, EventTriggerType.PointerUp, callback2);
        EventTrigger.Entry entry4 = new EventTrigger.Entry();
        UnityEngine.Events.UnityAction<BaseEventData> callback3 = ((x) => _onButtonOut(x));
        _addCallback(entry4, EventTriggerType.PointerExit, callback3);
        this._bCreateButtonDownUpOut = true;
    }

    protected void _onButtonDown(BaseEventData arg0)
    {
        // Disabled buttons ignore presses completely, so neither repeat nor scale starts.
        if (!isEnable())
        {
            return;
        }
        // The hold counter starts before the scale checks, so repeats work even when click scaling
        // is off or s_bFreshmanHelp is set.
        if (continueMouseDownBool)
        {
            _continueMouseDownBool_n = 0;
            _startFrame();
        }
        if (!enbaleClickScale)
        {
            return;
        }
        if (SandyCore.s_bFreshmanHelp)
        {
            return;
        }
        // Pressed buttons shrink to 90 percent in x and y; up or exit restores Vector3.one.
        gameObject.transform.localScale = new Vector3(0.9f,0.9f,1);
    }

    protected void _onButtonUp(BaseEventData arg0)
    {
        // Repeat is stopped before the enable check, so a button disabled while held still stops
        // firing continueMouseDownEvent.
        _continueMouseDownBool_n = -1;
        _stopFrame();
        if (!isEnable())
        {
            return;
        }
        if (!enbaleClickScale)
        {
            return;
        }
        gameObject.transform.localScale = Vector3.one;
    }

    protected void _onButtonOut(BaseEventData arg0)
    {
        // Leaving the button acts like release: repeat stops and the scale returns to one.
        _continueMouseDownBool_n = -1;
        _stopFrame();
        if (!isEnable())
        {
            return;
        }
        if (!enbaleClickScale)
        {
            return;
        }
        gameObject.transform.localScale = Vector3.one;
    }

    #region mouse methods
    /// <summary>
    /// Each of the three mouse hook creations also installs the down/up/out triggers; the flag in
    /// _createEventDownUpOut keeps them single.
    /// </summary>
    protected override void createClickEvent()
    {
        base.createClickEvent();
        this._createEventDownUpOut();
    }
    protected override void createMouseDownHandle()
    {
        base.createMouseDownHandle();
        this._createEventDownUpOut();
    }
    protected override void createMouseUpHandle()
    {
        base.createMouseUpHandle();
        this._createEventDownUpOut();
    }

    /// <summary>
    /// Imitates the pressed look without a pointer: ColorTint paints the image with pressedColor,
    /// SpriteSwap shows the pressed sprite and keeps the old one in _normalSpriteCopy, and
    /// Animation changes nothing here.
    /// </summary>
    public override void setSelected(bool b)
    {
        if (isDispose)
        {
            return;
        }
        myAwake();
        if (_button == null)
        {
            return;
        }
        if (_button.transition == Selectable.Transition.None)
        {
            return;
        }
        if (b)
        {
            if (_button.transition == Selectable.Transition.ColorTint)
            {
                _button.image.color = _button.colors.pressedColor;
            }
            else if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                _normalSpriteCopy = _button.image.sprite;
                _button.image.sprite = _button.spriteState.pressedSprite;
            }
            else if (_button.transition == Selectable.Transition.Animation)
            {
            }
        }
        else
        {
            if (_button.transition == Selectable.Transition.ColorTint)
            {
                _button.image.color = _button.colors.normalColor;
            }
            else if (_button.transition == Selectable.Transition.SpriteSwap)
            {
                // Restores the remembered sprite only if setSelected(true) stored one, then
                // forgets it.
                if (_normalSpriteCopy != null)
                {
                    _button.image.sprite = _normalSpriteCopy;
                    _normalSpriteCopy = null;
                }
            }
            else if (_button.transition == Selectable.Transition.Animation)
            {
            }
        }
        base.setSelected(b);
    }

    /// <summary>
    /// Disabling makes the Button non-interactable, stops the image receiving raycasts and greys
    /// it; enabling reverses all three.
    /// </summary>
    public override void setEnabled(bool b)
    {
        if (isDispose) return;
        myAwake();
        if (_button == null)
        {
            return;
        }
        _button.interactable = b;
        if (_btnImg != null)
        {
            _btnImg.raycastTarget = b;
        }
        toGray(!b);
    }

    public void toGray(bool b)
    {
        if (isDispose)
        {
            return;
        }
        myAwake();
        if (_btnImg == null) return;
        if (b)
        {
            // Sprites with an alpha split texture get the ETC1 grey material; others get the plain
            // grey one.
            if (_btnImg.sprite != null && _btnImg.sprite.associatedAlphaSplitTexture != null)
            {
                _btnImg.material = UIMaterialManager.instance.getMaterialUIGrayETC1();
            }
            else
            {
                _btnImg.material = UIMaterialManager.instance.getMaterialUIGray();
            }
        }
        else
        {
            // Un-greying puts back the material captured at wake rather than a default one.
            _btnImg.material = saveMaterial;
            checkMaterialKeyword();
        }
    }

    public override bool isEnable()
    {
        myAwake();
        // Without a Button the component counts as enabled.
        if (_button == null)
        {
            return true;
        }
        return _button.interactable;
    }
    #endregion

    protected override void _callMouseEvt(string evtName)
    {
        // For each of the listed click, up, down and drag events, the image is made a raycast
        // target before the base handler runs, even if setEnabled(false) had turned raycasts off.
        if (evtName == SandyEventEnum.onClickEvent)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        if (evtName == SandyEventEnum.onMouseUpEvent)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        if (evtName == SandyEventEnum.onMouseDownEvent)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        if (evtName == SandyEventEnum.onDragStart)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        if (evtName == SandyEventEnum.onDragDropMove)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        if (evtName == SandyEventEnum.onDragDropRelease)
        {
            myAwake();
            if (_btnImg != null)
            {
                _btnImg.raycastTarget = true;
            }
        }
        base._callMouseEvt(evtName);
    }


    #region button状态保存
    //保存状态
    public void saveState()
    {
        // Waking first ensures _button is looked up before the snapshot.
        myAwake();
        _saveState();
    }

    //保存按钮状态
    public void _saveState()
    {
        // One-shot: a second save before a restore is ignored so the first snapshot is never
        // overwritten.
        if (bSaved) return;//已保存过
        if (_button == null) return;
        bSaved = true;

        if (_button == null)
        {
            return;
        }
        if (_button.transition == Selectable.Transition.ColorTint)
        {
            // Keeps the full ColorBlock, then sets pressedColor equal to normalColor so pressing
            // shows no tint.
            savePressedColor = new ColorBlock();
            savePressedColor.normalColor = _button.colors.normalColor;
            savePressedColor.pressedColor = _button.colors.pressedColor;
            savePressedColor.highlightedColor = _button.colors.highlightedColor;
            savePressedColor.disabledColor = _button.colors.disabledColor;
            savePressedColor.colorMultiplier = _button.colors.colorMultiplier;
            savePressedColor.fadeDuration = _button.colors.fadeDuration;
            //按钮点击效果变没了
            ColorBlock colors;
            colors = new ColorBlock();
            colors.normalColor = _button.colors.normalColor;
            colors.pressedColor = _button.colors.normalColor;
            colors.highlightedColor = _button.colors.highlightedColor;
            colors.disabledColor = _button.colors.disabledColor;
            colors.colorMultiplier = _button.colors.colorMultiplier;
            colors.fadeDuration = _button.colors.fadeDuration;
            _button.colors = colors;
        }
        else if (_button.transition == Selectable.Transition.SpriteSwap)
        {
            // Keeps the sprite set, then makes the pressed sprite the current image sprite so
            // pressing shows no change, and resets the material to the saved one.
            savePressedSprite = new SpriteState();
            savePressedSprite.pressedSprite = _button.spriteState.pressedSprite;
            savePressedSprite.highlightedSprite = _button.spriteState.highlightedSprite;
            savePressedSprite.disabledSprite = _button.spriteState.disabledSprite;
            //按钮点击效果变没了
            SpriteState colors;
            colors = new SpriteState();
            colors.pressedSprite = _button.image.sprite;
            colors.highlightedSprite = _button.spriteState.highlightedSprite;
            colors.disabledSprite = _button.spriteState.disabledSprite;
            _button.spriteState = colors;

            _button.image.material = saveMaterial;
            _btnImg.material = saveMaterial;
            checkMaterialKeyword();
        }
    }

    //恢复保存状态
    public void recoverState()
    {
        myAwake();
        _recoverState();
    }

    public void _recoverState()
    {
        // The flag is cleared before the null check, and the snapshot applied is the one matching
        // the button's current transition.
        if (!bSaved) return;
        bSaved = false;

        if (_button == null) return;

        if (_button.transition == Selectable.Transition.ColorTint)
        {
            _button.colors = savePressedColor;
        }
        else if (_button.transition == Selectable.Transition.SpriteSwap)
        {
            _button.spriteState = savePressedSprite;
            _button.image.material = saveMaterial;
            _btnImg.material = saveMaterial;
            checkMaterialKeyword();
        }
    }
    #endregion
}

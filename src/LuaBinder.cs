/*
 * Builds the Lua view of engine, library and game types on one LuaState. Bind walks a fixed tree
 * of Lua modules and calls each generated wrapper's Register inside the module that matches the
 * type's namespace. It also registers the delegate factories defined below under their delegate
 * type names. Every BeginModule is paired with an EndModule, so the order of these calls, not the
 * indentation, decides each name's Lua path. Ten engine types are not registered up front: their
 * LuaOpen_ openers are queued as preloads, and each factory turns a Lua function, optionally with
 * a table, into a typed C# delegate that it pushes back to Lua.
 */
using System;
using LuaInterface;

public static class LuaBinder
{
    /// <summary>
    /// Lays out the whole Lua namespace for L in one pass. Moving a Register or RegFunction call
    /// across a BeginModule or EndModule changes the path Lua scripts must use to reach that type,
    /// even though nothing fails at compile time.
    /// </summary>
    public static void Bind(LuaState L)
    {
        // Start time for the cost log at the end of the method. realtimeSinceStartup is real
        // elapsed seconds and is not scaled by Time.timeScale, so the logged figure is the actual
        // time spent registering.
        float t = UnityEngine.Time.realtimeSinceStartup;
        // A null name opens the root module, so every wrapper registered before the next
        // BeginModule sits at the top level rather than inside a named table. This call is closed
        // by the final EndModule before the preload section.
        L.BeginModule(null);
        // From here down to the DG module, each call adds one wrapped class at root level. A new
        // wrapper for a type with no C# namespace belongs in this run, before the first named
        // module is opened.
        LuaInterface_DebuggerWrap.Register(L);
        SandyTextLinkWrap.Register(L);
        UISpriteAnimationWrap.Register(L);
        SandyItemRenderWrap.Register(L);
        ToolUtilsWrap.Register(L);
        SandyIOWrap.Register(L);
        SandyMonoBehaviourWrap.Register(L);
        RalreLinMonoBehaviourWrap.Register(L);
        SandyCoreWrap.Register(L);
        SandyGameCacheWrap.Register(L);
        SandyEventWrap.Register(L);
        SandyLuaIOWrap.Register(L);
        SandyLuaUtilWrap.Register(L);
        SandySocketSendDataProxyWrap.Register(L);
        ReceiveSocketDataMediatorWrap.Register(L);
        SandyComponentWrap.Register(L);
        RalreLinComponentWrap.Register(L);
        SandyTweenBaseWrap.Register(L);
        SandyPanelWrap.Register(L);
        SandyButtonWrap.Register(L);
        SandyImageWrap.Register(L);
        SandyMotionWrap.Register(L);
        SandyProgressBarWrap.Register(L);
        SandyTextWrap.Register(L);
        SandyTextAreaWrap.Register(L);
        SandyAccordionCellWrap.Register(L);
        SandyVideoWrap.Register(L);
        SandyAssetLoaderWrap.Register(L);
        SandyLoaderWrap.Register(L);
        SandyTweenMoveWrap.Register(L);
        SandyTweenHeightWrap.Register(L);
        SandyTweenFillAmountWrap.Register(L);
        SandyUIToolsWrap.Register(L);
        CompGroupWrap.Register(L);
        SandyCheckBoxWrap.Register(L);
        SandyTweenBezier2DWrap.Register(L);
        SandyFloatTipWrap.Register(L);
        SandyAccordionWrap.Register(L);
        SandySoundWrap.Register(L);
        SandyPopupwinWrap.Register(L);
        SandyMathUtilsWrap.Register(L);
        ServerCodeProxyWrap.Register(L);
        SandyDebugWrap.Register(L);
        SandyServicesWrap.Register(L);
        ResTempDataWrap.Register(L);
        SandyTimeUtilsWrap.Register(L);
        SandyHttpWrap.Register(L);
        SandyHttp2Wrap.Register(L);
        VersionListVOWrap.Register(L);
        SandyGameCacheDataWrap.Register(L);
        GameObjectProxyWrap.Register(L);
        MouseScaleWrap.Register(L);
        SandyRoleMaterialWrap.Register(L);
        DepthOfFieldWrap.Register(L);
        StringUtilsWrap.Register(L);
        GameMainWrap.Register(L);
        SandyCommandWrap.Register(L);
        PatchesVOWrap.Register(L);
        SandyRoleShadowWrap.Register(L);
        EffectInfoEditorWrap.Register(L);
        SandySocketReceiveDataProxyWrap.Register(L);
        ByteArrayWrap.Register(L);
        SceneAssetsWrap.Register(L);
        SandyShadowCompWrap.Register(L);
        LaterDisposeCompWrap.Register(L);
        SDKWrap.Register(L);
        GMEVoiceManagerWrap.Register(L);
        LoginSuccVOWrap.Register(L);
        SandyCameraWrap.Register(L);
        MouseOrbitWrap.Register(L);
        SandyUIRootWrap.Register(L);
        UIAtlasWrap.Register(L);
        SandySocketManagerWrap.Register(L);
        UGUIstatisticsWrap.Register(L);
        SandyThemeManagerWrap.Register(L);
        ResManagerWrap.Register(L);
        ResLoadSceneWrap.Register(L);
        ResLoadAssetBundleWrap.Register(L);
        ResDataWrap.Register(L);
        EventDelegateWrap.Register(L);
        UIEventListenerWrap.Register(L);
        ShaderManagerWrap.Register(L);
        VersionControlWrap.Register(L);
        UpdateVerFileWrap.Register(L);
        DynamicBoneWrap.Register(L);
        UpdateVerControlWrap.Register(L);
        tailorWrap.Register(L);
        SandyLoaderPKGWrap.Register(L);
        BundleGroupLoaderWrap.Register(L);
        GCWrap.Register(L);
        uploadingPhotoWrap.Register(L);
        PkgCrcQueueItemWrap.Register(L);
        BundleGroupLoaderTaskWrap.Register(L);
        WriteLogWrap.Register(L);
        GameuiPanelWrap.Register(L);
        GameVideoPlayerWrap.Register(L);
        GameSaveDataWrap.Register(L);
        SandyLoadPKGManagerWrap.Register(L);
        EffectSoundWrap.Register(L);
        AstarPathWrap.Register(L);
        ReplayWrap.Register(L);
        DisposeDataWrap.Register(L);
        SandyContainerComponentWrap.Register(L);
        SandyScrollContainerBaseWrap.Register(L);
        SandyTextImgAreaBaseWrap.Register(L);
        MouseBaseWrap.Register(L);
        SandyGameWrap.Register(L);
        SandyBaseLuaWrap.Register(L);
        SandyManaBaseWrap.Register(L);
        HEffectBaseWrap.Register(L);
        // DG, Tweening and Core are opened one inside another. As a result, the tweening wrappers
        // land under DG.Tweening and the getter and setter factories under DG.Tweening.Core,
        // matching the C# namespaces of the delegate types they build.
        L.BeginModule("DG");
        L.BeginModule("Tweening");
        DG_Tweening_DOTweenWrap.Register(L);
        DG_Tweening_DOTweenAnimationWrap.Register(L);
        DG_Tweening_EaseWrap.Register(L);
        // RegFunction adds a plain function, not a class. Lua calls TweenCallback(fn) or
        // TweenCallback(fn, tbl) here to get a C# delegate it can pass to tween APIs that take a
        // TweenCallback.
        L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
        // Core is opened while Tweening is still open, so ABSAnimationComponent and all the
        // DOGetter and DOSetter factories get the path DG.Tweening.Core.
        L.BeginModule("Core");
        DG_Tweening_Core_ABSAnimationComponentWrap.Register(L);
        // DOTween's property tweens take a getter and a setter of the same T. To tween a custom
        // value from Lua, a script needs both factories for that T. Only the value types listed in
        // these pairs have factories, so any other T cannot be built from Lua this way.
        L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
        L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
        L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
        L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
        L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
        L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
        L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
        L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
        L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
        L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
        L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
        L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
        L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
        L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
        L.RegFunction("DOGetter_UnityEngine_Vector2", DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        L.RegFunction("DOSetter_UnityEngine_Vector2", DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        L.RegFunction("DOGetter_UnityEngine_Vector4", DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        L.RegFunction("DOSetter_UnityEngine_Vector4", DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        L.RegFunction("DOGetter_UnityEngine_Quaternion", DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        L.RegFunction("DOSetter_UnityEngine_Quaternion", DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        L.RegFunction("DOGetter_UnityEngine_Color", DG_Tweening_Core_DOGetter_UnityEngine_Color);
        L.RegFunction("DOSetter_UnityEngine_Color", DG_Tweening_Core_DOSetter_UnityEngine_Color);
        L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        // These three EndModule calls close Core, Tweening and DG in that order. Dropping one
        // would nest the whole UnityEngine module that follows inside DG.
        L.EndModule();
        L.EndModule();
        L.EndModule();
        // Wrappers for engine classes and enums go in this module. The modules opened later inside
        // it, before its EndModule, produce paths such as UnityEngine.UI, UnityEngine.EventSystems
        // and UnityEngine.Networking.
        L.BeginModule("UnityEngine");
        UnityEngine_SystemInfoWrap.Register(L);
        UnityEngine_ComponentWrap.Register(L);
        UnityEngine_TransformWrap.Register(L);
        UnityEngine_MaterialWrap.Register(L);
        UnityEngine_CollisionWrap.Register(L);
        UnityEngine_CameraWrap.Register(L);
        UnityEngine_AudioSourceWrap.Register(L);
        UnityEngine_ThreadPriorityWrap.Register(L);
        UnityEngine_LineRendererWrap.Register(L);
        UnityEngine_TrailRendererWrap.Register(L);
        UnityEngine_PlayerPrefsWrap.Register(L);
        UnityEngine_DebugWrap.Register(L);
        UnityEngine_BehaviourWrap.Register(L);
        UnityEngine_MonoBehaviourWrap.Register(L);
        UnityEngine_GameObjectWrap.Register(L);
        UnityEngine_MeshWrap.Register(L);
        UnityEngine_ApplicationWrap.Register(L);
        UnityEngine_PhysicsWrap.Register(L);
        UnityEngine_ColliderWrap.Register(L);
        UnityEngine_TimeWrap.Register(L);
        UnityEngine_TextureWrap.Register(L);
        UnityEngine_Texture2DWrap.Register(L);
        UnityEngine_ShaderWrap.Register(L);
        UnityEngine_RendererWrap.Register(L);
        UnityEngine_WWWWrap.Register(L);
        UnityEngine_AvatarWrap.Register(L);
        UnityEngine_ScreenWrap.Register(L);
        UnityEngine_CameraClearFlagsWrap.Register(L);
        UnityEngine_AudioClipWrap.Register(L);
        UnityEngine_AssetBundleWrap.Register(L);
        UnityEngine_AsyncOperationWrap.Register(L);
        UnityEngine_SleepTimeoutWrap.Register(L);
        UnityEngine_AnimatorWrap.Register(L);
        UnityEngine_InputWrap.Register(L);
        UnityEngine_KeyCodeWrap.Register(L);
        UnityEngine_SkinnedMeshRendererWrap.Register(L);
        UnityEngine_SpaceWrap.Register(L);
        UnityEngine_AnimatorStateInfoWrap.Register(L);
        UnityEngine_AnimatorControllerParameterWrap.Register(L);
        UnityEngine_RuntimeAnimatorControllerWrap.Register(L);
        UnityEngine_TextureFormatWrap.Register(L);
        UnityEngine_RectWrap.Register(L);
        UnityEngine_RectTransformWrap.Register(L);
        UnityEngine_SpriteWrap.Register(L);
        UnityEngine_RandomWrap.Register(L);
        UnityEngine_ResourcesWrap.Register(L);
        UnityEngine_ReflectionProbeWrap.Register(L);
        UnityEngine_CanvasWrap.Register(L);
        UnityEngine_AnimationBlendModeWrap.Register(L);
        UnityEngine_QueueModeWrap.Register(L);
        UnityEngine_PlayModeWrap.Register(L);
        UnityEngine_WrapModeWrap.Register(L);
        UnityEngine_QualitySettingsWrap.Register(L);
        UnityEngine_RenderSettingsWrap.Register(L);
        UnityEngine_TextAssetWrap.Register(L);
        UnityEngine_SkyboxWrap.Register(L);
        UnityEngine_HorizontalWrapModeWrap.Register(L);
        UnityEngine_VerticalWrapModeWrap.Register(L);
        UnityEngine_TextAnchorWrap.Register(L);
        UnityEngine_FontStyleWrap.Register(L);
        UnityEngine_RenderModeWrap.Register(L);
        UnityEngine_AssetBundleRequestWrap.Register(L);
        UnityEngine_ResourceRequestWrap.Register(L);
        UnityEngine_AssetBundleCreateRequestWrap.Register(L);
        UnityEngine_WWWFormWrap.Register(L);
        UnityEngine_CanvasRendererWrap.Register(L);
        UnityEngine_TouchScreenKeyboardWrap.Register(L);
        UnityEngine_RectTransformUtilityWrap.Register(L);
        UnityEngine_TrackedReferenceWrap.Register(L);
        UnityEngine_ScriptableObjectWrap.Register(L);
        // Rendering holds only two enums. Its EndModule comes right after them, so the UI wrappers
        // below are siblings of Rendering, not children of it.
        L.BeginModule("Rendering");
        UnityEngine_Rendering_ShadowCastingModeWrap.Register(L);
        UnityEngine_Rendering_AmbientModeWrap.Register(L);
        L.EndModule();
        // UI collects the UnityEngine.UI component wrappers. The InputField, ContentSizeFitter and
        // Slider modules opened inside it carry types nested in those classes.
        L.BeginModule("UI");
        UnityEngine_UI_RawImageWrap.Register(L);
        UnityEngine_UI_ImageWrap.Register(L);
        UnityEngine_UI_InputFieldWrap.Register(L);
        UnityEngine_UI_ContentSizeFitterWrap.Register(L);
        UnityEngine_UI_ButtonWrap.Register(L);
        UnityEngine_UI_ToggleWrap.Register(L);
        UnityEngine_UI_SliderWrap.Register(L);
        UnityEngine_UI_ScrollbarWrap.Register(L);
        UnityEngine_UI_DropdownWrap.Register(L);
        UnityEngine_UI_GraphicRaycasterWrap.Register(L);
        UnityEngine_UI_SelectableWrap.Register(L);
        UnityEngine_UI_OutlineWrap.Register(L);
        UnityEngine_UI_ShadowWrap.Register(L);
        UnityEngine_UI_CanvasScalerWrap.Register(L);
        UnityEngine_UI_ScrollRectWrap.Register(L);
        UnityEngine_UI_MaskableGraphicWrap.Register(L);
        UnityEngine_UI_GraphicWrap.Register(L);
        UnityEngine_UI_TextWrap.Register(L);
        UnityEngine_UI_BaseMeshEffectWrap.Register(L);
        // Opened after UnityEngine_UI_InputFieldWrap has already been registered in this same UI
        // module. The ContentType wrapper and the OnValidateInput factory added here therefore
        // share the InputField name under UnityEngine.UI.
        L.BeginModule("InputField");
        UnityEngine_UI_InputField_ContentTypeWrap.Register(L);
        // InputField.OnValidateInput is the per-character validation hook of a UI input field. A
        // Lua function wrapped here can be assigned to it; the delegate returns the character that
        // is kept.
        L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
        L.EndModule();
        L.BeginModule("ContentSizeFitter");
        UnityEngine_UI_ContentSizeFitter_FitModeWrap.Register(L);
        L.EndModule();
        L.BeginModule("Slider");
        UnityEngine_UI_Slider_DirectionWrap.Register(L);
        L.EndModule();
        // Closes UI. The modules that follow sit directly under UnityEngine again, next to UI
        // rather than inside it.
        L.EndModule();
        L.BeginModule("EventSystems");
        UnityEngine_EventSystems_EventTriggerWrap.Register(L);
        UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
        UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
        UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
        UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
        UnityEngine_EventSystems_AxisEventDataWrap.Register(L);
        UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
        L.EndModule();
        L.BeginModule("Networking");
        UnityEngine_Networking_UnityWebRequestWrap.Register(L);
        UnityEngine_Networking_DownloadHandlerWrap.Register(L);
        L.EndModule();
        // Two levels are opened here, Experimental and then Director, and both are closed before
        // Events. The single wrapper gets the path UnityEngine.Experimental.Director.
        L.BeginModule("Experimental");
        L.BeginModule("Director");
        UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        // UnityAction is the no-argument callback type used by UnityEvent listeners, for example a
        // UI Button's onClick. Lua builds one with UnityEngine.Events.UnityAction(fn).
        L.BeginModule("Events");
        L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
        L.EndModule();
        // Uses a class name as a module name so that a delegate type declared inside
        // UnityEngine.Camera is reached as UnityEngine.Camera.CameraCallback. The Camera class
        // wrapper itself was registered earlier in this UnityEngine block.
        L.BeginModule("Camera");
        L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
        L.EndModule();
        // Both factories here build delegate types nested in UnityEngine.Application. LogCallback
        // is the signature of Application log message handlers, and AdvertisingIdentifierCallback
        // is the signature of the advertising-identifier request callback.
        L.BeginModule("Application");
        L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
        L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
        L.EndModule();
        // PCMReaderCallback and PCMSetPositionCallback are the two callbacks a procedurally filled
        // AudioClip takes: one fills sample buffers, the other receives a new playback position.
        L.BeginModule("AudioClip");
        L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
        L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
        L.EndModule();
        // ReapplyDrivenProperties is a RectTransform nested delegate. Its factory is placed in a
        // module named after the class so its Lua path matches the C# one.
        L.BeginModule("RectTransform");
        L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
        L.EndModule();
        L.BeginModule("Canvas");
        L.RegFunction("WillRenderCanvases", UnityEngine_Canvas_WillRenderCanvases);
        L.EndModule();
        // Closes UnityEngine. Every module opened after this point is a sibling of UnityEngine
        // under the root.
        L.EndModule();
        // Nothing is registered between this BeginModule and its EndModule. Any ModelInfoEditor
        // type added later must go between these two calls to get that path.
        L.BeginModule("ModelInfoEditor");
        L.EndModule();
        // The lip-sync wrappers sit two modules deep. The BlendSystem and LipSync modules inside
        // them are class names, used so that delegates declared inside those classes keep their
        // nested C# path.
        L.BeginModule("RogoDigital");
        L.BeginModule("Lipsync");
        RogoDigital_Lipsync_LipSyncWrap.Register(L);
        RogoDigital_Lipsync_BlendSystemUserWrap.Register(L);
        L.BeginModule("BlendSystem");
        L.RegFunction("BlendSystemGenericDelegate", RogoDigital_Lipsync_BlendSystem_BlendSystemGenericDelegate);
        L.EndModule();
        L.BeginModule("LipSync");
        L.RegFunction("ResetDelegate", RogoDigital_Lipsync_LipSync_ResetDelegate);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        // The Pathfinding wrappers and the four delegate factories share this one module.
        // OnPathDelegate and the other factories are therefore called as
        // Pathfinding.OnPathDelegate(fn) and so on.
        L.BeginModule("Pathfinding");
        Pathfinding_AIPathWrap.Register(L);
        Pathfinding_AIBaseWrap.Register(L);
        Pathfinding_SeekerWrap.Register(L);
        Pathfinding_VersionedMonoBehaviourWrap.Register(L);
        L.RegFunction("OnGraphDelegate", Pathfinding_OnGraphDelegate);
        L.RegFunction("OnPathDelegate", Pathfinding_OnPathDelegate);
        L.RegFunction("OnScanDelegate", Pathfinding_OnScanDelegate);
        L.RegFunction("OnScanStatus", Pathfinding_OnScanStatus);
        L.EndModule();
        // Two nested modules give the image-effect wrappers the path
        // UnityStandardAssets.ImageEffects. Both are closed before the next top-level module.
        L.BeginModule("UnityStandardAssets");
        L.BeginModule("ImageEffects");
        UnityStandardAssets_ImageEffects_AntialiasingWrap.Register(L);
        UnityStandardAssets_ImageEffects_BloomWrap.Register(L);
        L.EndModule();
        L.EndModule();
        // Opened and closed with nothing registered between the two calls.
        L.BeginModule("ElviLix");
        L.EndModule();
        // Lua names cannot contain angle brackets, so each closed generic gets a flat name. For
        // example, Predicate_int builds System.Predicate<int> and Comparison_int builds
        // System.Comparison<int>. The parameter type is only stated in the name.
        L.BeginModule("System");
        L.RegFunction("Action", System_Action);
        // Predicate<int> returns a bool for one int. The Lua function's result becomes that bool
        // when C# code such as a list search invokes the delegate.
        L.RegFunction("Predicate_int", System_Predicate_int);
        L.RegFunction("Action_int", System_Action_int);
        // Comparison<int> takes two ints and returns an int whose sign orders them. A Lua comparer
        // wrapped here returns a negative, zero or positive number, for example -1 when the first
        // int should sort first.
        L.RegFunction("Comparison_int", System_Comparison_int);
        L.RegFunction("Action_Pathfinding_IWorkItemContext", System_Action_Pathfinding_IWorkItemContext);
        L.EndModule();
        // This and the following single-purpose modules each exist only to give one or more nested
        // delegate types their C# path. For example, UIEventListener.PointerEvtDelegate(fn) builds
        // that nested delegate from Lua.
        L.BeginModule("UIEventListener");
        L.RegFunction("BaseEvtDelegate", UIEventListener_BaseEvtDelegate);
        L.RegFunction("BaseEvtDelegateInt", UIEventListener_BaseEvtDelegateInt);
        L.RegFunction("PointerEvtDelegate", UIEventListener_PointerEvtDelegate);
        L.RegFunction("AxisEvtDelegate", UIEventListener_AxisEvtDelegate);
        L.EndModule();
        L.BeginModule("UISpriteAnimation");
        L.RegFunction("playEnd", UISpriteAnimation_playEnd);
        L.EndModule();
        L.BeginModule("SandyEvent");
        L.RegFunction("EventCallback", SandyEvent_EventCallback);
        L.EndModule();
        L.BeginModule("TimerData");
        L.RegFunction("setFunction", TimerData_setFunction);
        L.EndModule();
        L.BeginModule("ResTempData");
        L.RegFunction("DataCallback", ResTempData_DataCallback);
        L.EndModule();
        L.BeginModule("EventDelegate");
        L.RegFunction("Callback", EventDelegate_Callback);
        L.EndModule();
        // Closes the root module opened by BeginModule(null). After this, no module is open and
        // the preload section begins.
        L.EndModule();
        // Preloads defer registration. Each AddPreLoad records a Lua module name, the opener that
        // will register the wrapper, and the C# type it belongs to. The opener's work is not done
        // here, which keeps these ten wrappers out of the time logged below.
        L.BeginPreLoad();
        // The name string, the opener and the typeof argument must all describe the same type. The
        // opener registers UnityEngine_MeshRendererWrap and then asks for the metatable of exactly
        // the typeof given in its own body.
        L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
        L.AddPreLoad("UnityEngine.ParticleSystem", LuaOpen_UnityEngine_ParticleSystem, typeof(UnityEngine.ParticleSystem));
        L.AddPreLoad("UnityEngine.MeshCollider", LuaOpen_UnityEngine_MeshCollider, typeof(UnityEngine.MeshCollider));
        L.AddPreLoad("UnityEngine.CapsuleCollider", LuaOpen_UnityEngine_CapsuleCollider, typeof(UnityEngine.CapsuleCollider));
        L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
        L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
        L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
        L.AddPreLoad("UnityEngine.BlendWeights", LuaOpen_UnityEngine_BlendWeights, typeof(UnityEngine.BlendWeights));
        L.AddPreLoad("UnityEngine.RenderTexture", LuaOpen_UnityEngine_RenderTexture, typeof(UnityEngine.RenderTexture));
        L.AddPreLoad("UnityEngine.Rigidbody", LuaOpen_UnityEngine_Rigidbody, typeof(UnityEngine.Rigidbody));
        // Closes the preload section opened by BeginPreLoad. Every AddPreLoad must fall between
        // these two calls.
        L.EndPreLoad();
        // Logs the seconds elapsed since t. For example, t = 3.20 and a current value of 3.45 log
        // 0.25. The preloaded wrappers' Register calls are not part of this figure because their
        // openers have not run.
        Debugger.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - t);
    }

    /// <summary>
    /// Lua-callable factory for DOTween's no-argument TweenCallback. The attribute lets an
    /// AOT-compiled player such as IL2CPP pass this static method to native Lua as a LuaCSFunction;
    /// without it, the native callback cannot reach the method on those platforms.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_TweenCallback(IntPtr L)
    {
        // The whole body runs inside try so a managed exception never unwinds through the native
        // Lua caller. The catch turns it into a Lua error instead.
        try
        {
            // The number of arguments Lua passed. This count alone decides which Create overload
            // runs.
            int count = LuaDLL.lua_gettop(L);

            // For example, TweenCallback(fn) gives a count of 1 and takes this branch, while
            // TweenCallback(fn, tbl) gives 2 and takes the else branch.
            if (count == 1)
            {
                // Checks that argument 1 is a Lua function before it is wrapped. Any other value
                // there fails the check instead of producing a delegate.
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                // DelegateTraits<T>.Create builds a delegate of exactly type T whose invocation
                // calls back into arg0. This is why each factory names its own T.
                Delegate o = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                // Any count other than 1 lands here, including 0 and 3 or more. With 0 arguments,
                // the function check on argument 1 fails; with 3 or more, every argument after the
                // second is ignored.
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                // The table goes to Create together with the function, so the delegate carries
                // both. A second argument that is not a table fails this check.
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.TweenCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            // One result: the delegate pushed onto the Lua stack by whichever branch ran.
            return 1;
        }
        catch (Exception e)
        {
            // The int from toluaL_exception is returned as this function's result, which the
            // LuaCSFunction return type requires.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Builds DG.Tweening.Core.DOGetter&lt;float&gt;. Each time DOTween reads the tweened value,
    /// the delegate calls the Lua function and yields its result as a float. One argument wraps
    /// only the function; two also bind the table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_float(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Builds DOSetter&lt;float&gt;. DOTween invokes it with each interpolated float, which the
    /// delegate hands to the Lua function. Pair it with the DOGetter_float factory above for one
    /// tween.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_float(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;double&gt; factory, used where a tween's value is a double rather than a float.
    /// The argument count picks the function-only or function-plus-table overload, exactly as in
    /// the TweenCallback factory.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_double(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;double&gt; factory. A setter built here must be paired with a double getter,
    /// because DOTween's getter and setter for one tween share the same T.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_double(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;int&gt; factory. The Lua function's result is read back as Int32, so an integer
    /// tween from Lua starts from whatever value that function returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_int(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;int&gt; factory. DOTween hands the setter each stepped Int32 value during the
    /// tween, and the delegate forwards it to the wrapped Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_int(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;uint&gt; factory. It differs from the int getter only in T: the Lua result is
    /// read as UInt32.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_uint(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;uint&gt; factory. Passing a table as the second argument binds it into the
    /// delegate through the two-argument Create overload.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_uint(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;long&gt; factory for Int64 tweens. A single Lua function argument selects the
    /// one-argument Create.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_long(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;long&gt; factory. A call with no arguments falls into the else branch and fails
    /// the argument-1 function check, which the catch then turns into a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_long(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;ulong&gt; factory. It is identical in shape to the other getters, with T set to
    /// UInt64.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_ulong(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;ulong&gt; factory. It is the UInt64 partner of the getter above; both are needed
    /// for a ulong tween built from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_ulong(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;string&gt; factory. DOTween tweens strings as text, and this getter supplies the
    /// starting string from the Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_string(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;string&gt; factory. It receives each intermediate string of a text tween and
    /// passes it to the wrapped Lua function, for example to update a label.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_string(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Vector2&gt; factory. The delegate's Vector2 result comes from the Lua function
    /// on each read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Vector2&gt; factory. Each step's Vector2 is delivered to the wrapped Lua
    /// function, optionally together with the table bound by the two-argument form.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Vector3&gt; factory, the getter half of a position- or scale-style tween driven
    /// from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Vector3&gt; factory. It is the setter half for Vector3; DOTween calls it once
    /// per update with the interpolated vector.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Vector4&gt; factory. It has the same two-branch construction as the other
    /// getters, with T set to UnityEngine.Vector4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Vector4&gt; factory. A second argument that is not a table fails CheckLuaTable
    /// and ends in the catch below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Quaternion&gt; factory. It supplies the starting rotation for a rotation tween
    /// whose value Lua owns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Quaternion&gt; factory. It receives each interpolated rotation; it pairs with
    /// the Quaternion getter above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Color&gt; factory. The Lua function provides the starting color that DOTween
    /// interpolates from.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Color&gt; factory. Each intermediate Color is passed to the Lua function, for
    /// example to recolor a graphic every frame of the tween.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;Rect&gt; factory. The delegate yields a UnityEngine.Rect read from the Lua
    /// function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;Rect&gt; factory. It is the Rect partner of the getter above, with the same
    /// count-based overload choice.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOGetter&lt;RectOffset&gt; factory. RectOffset is a class, unlike the struct types above,
    /// but construction is the same.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// DOSetter&lt;RectOffset&gt; factory. It is the last of the Core getter and setter pairs
    /// registered under DG.Tweening.Core.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UnityEngine.UI.InputField.OnValidateInput. The wrapped Lua function decides,
    /// character by character, what the input field keeps. It is registered inside the InputField
    /// module nested in UnityEngine.UI.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_UI_InputField_OnValidateInput(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UnityEngine.Events.UnityAction, the no-argument callback that UnityEvent
    /// listeners use. A Lua click handler becomes a listener this way.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_Events_UnityAction(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Camera.CameraCallback, whose single parameter is the Camera being processed. It
    /// is reached from Lua as UnityEngine.Camera.CameraCallback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_Camera_CameraCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Application.AdvertisingIdentifierCallback. The resulting delegate forwards the
    /// identifier request's results to the Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Application.LogCallback. A Lua function wrapped here can receive the engine's
    /// log messages when the delegate is attached as a log handler.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_Application_LogCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for AudioClip.PCMReaderCallback. The delegate is invoked with a float sample buffer
    /// to fill for a procedural clip.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_AudioClip_PCMReaderCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for AudioClip.PCMSetPositionCallback. The delegate receives the new sample position
    /// when playback of a procedural clip moves.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for RectTransform.ReapplyDrivenProperties. The delegate receives the RectTransform
    /// whose driven properties are being reapplied.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Canvas.WillRenderCanvases, a no-argument delegate. A Lua function wrapped here
    /// runs when the delegate fires before canvases render.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityEngine_Canvas_WillRenderCanvases(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for the generic delegate nested in the lip-sync BlendSystem class. It is registered
    /// under the BlendSystem module so its Lua path mirrors the C# nesting.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RogoDigital_Lipsync_BlendSystem_BlendSystemGenericDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<RogoDigital.Lipsync.BlendSystem.BlendSystemGenericDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<RogoDigital.Lipsync.BlendSystem.BlendSystemGenericDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for LipSync.ResetDelegate. It is placed in the LipSync module, which sits inside the
    /// Lipsync module, so the class and namespace names, which differ only by case, stay distinct
    /// paths.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RogoDigital_Lipsync_LipSync_ResetDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<RogoDigital.Lipsync.LipSync.ResetDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<RogoDigital.Lipsync.LipSync.ResetDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Pathfinding.OnGraphDelegate. It has the same one- or two-argument construction;
    /// the delegate type itself lives at the top of the Pathfinding namespace.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pathfinding_OnGraphDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<Pathfinding.OnGraphDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<Pathfinding.OnGraphDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Pathfinding.OnPathDelegate. A Lua function wrapped here can be handed to path
    /// requests as their completion callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pathfinding_OnPathDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<Pathfinding.OnPathDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<Pathfinding.OnPathDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Pathfinding.OnScanDelegate, registered next to the other Pathfinding delegates
    /// in the same module.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pathfinding_OnScanDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<Pathfinding.OnScanDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<Pathfinding.OnScanDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for Pathfinding.OnScanStatus. Like every factory here, it returns exactly one value,
    /// the new delegate.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pathfinding_OnScanStatus(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<Pathfinding.OnScanStatus>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<Pathfinding.OnScanStatus>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for System.Action, the parameterless action. Lua calls System.Action(fn), or
    /// System.Action(fn, tbl) to bind a table as well.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Action(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<System.Action>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<System.Action>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for System.Predicate&lt;int&gt;. The delegate answers true or false for one Int32 by
    /// calling the Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Predicate_int(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<System.Predicate<System.Int32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<System.Predicate<System.Int32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for System.Action&lt;int&gt;. Each invocation passes one Int32 to the Lua function
    /// and expects no result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Action_int(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<System.Action<System.Int32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<System.Action<System.Int32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for System.Comparison&lt;int&gt;. The wrapped Lua function must return a signed
    /// number so that sorting with the delegate can order two ints; for example, returning a - b
    /// sorts them ascending.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Comparison_int(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<System.Comparison<System.Int32>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<System.Comparison<System.Int32>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for System.Action&lt;Pathfinding.IWorkItemContext&gt;. Its flat Lua name,
    /// Action_Pathfinding_IWorkItemContext, is the closed generic type with the dots and brackets
    /// removed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int System_Action_Pathfinding_IWorkItemContext(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<System.Action<Pathfinding.IWorkItemContext>>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<System.Action<Pathfinding.IWorkItemContext>>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UIEventListener.BaseEvtDelegate. It is reached through the UIEventListener
    /// module that Bind opens only for these nested delegates.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UIEventListener_BaseEvtDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UIEventListener.BaseEvtDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UIEventListener.BaseEvtDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UIEventListener.BaseEvtDelegateInt, the sibling of BaseEvtDelegate in the same
    /// module.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UIEventListener_BaseEvtDelegateInt(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UIEventListener.BaseEvtDelegateInt>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UIEventListener.BaseEvtDelegateInt>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UIEventListener.PointerEvtDelegate. Lua handlers for pointer events are wrapped
    /// here before being attached.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UIEventListener_PointerEvtDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UIEventListener.PointerEvtDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UIEventListener.PointerEvtDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UIEventListener.AxisEvtDelegate, the last of the four delegates in the
    /// UIEventListener module.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UIEventListener_AxisEvtDelegate(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UIEventListener.AxisEvtDelegate>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UIEventListener.AxisEvtDelegate>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for UISpriteAnimation.playEnd. It is registered in its own UISpriteAnimation module,
    /// separately from the UISpriteAnimationWrap class registration at the root.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UISpriteAnimation_playEnd(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<UISpriteAnimation.playEnd>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<UISpriteAnimation.playEnd>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for SandyEvent.EventCallback. The delegate type is nested in SandyEvent, so Bind
    /// opens a SandyEvent module just for this function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SandyEvent_EventCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<SandyEvent.EventCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<SandyEvent.EventCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for TimerData.setFunction. It has the same count-based construction; extra arguments
    /// beyond the second are ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TimerData_setFunction(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<TimerData.setFunction>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<TimerData.setFunction>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for ResTempData.DataCallback. It is placed in a ResTempData module alongside the
    /// root-level ResTempData wrapper registered earlier in Bind.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResTempData_DataCallback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<ResTempData.DataCallback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<ResTempData.DataCallback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Factory for EventDelegate.Callback. It is the last delegate factory that Bind registers
    /// before closing the root module.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EventDelegate_Callback(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                Delegate o = DelegateTraits<EventDelegate.Callback>.Create(arg0);
                ToLua.Push(L, o);
            }
            else
            {
                LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
                LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<EventDelegate.Callback>.Create(arg0, arg1);
                ToLua.Push(L, o);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Opener queued by AddPreLoad for UnityEngine.MeshRenderer. It performs the registration Bind
    /// skipped, inside the same UnityEngine path, and must keep the same attribute as the factories
    /// because native Lua calls it directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_MeshRenderer(IntPtr L)
    {
        try
        {
            // Recovers the managed LuaState that owns the raw pointer. The opener only receives an
            // IntPtr, while the wrapper's Register needs the LuaState.
            LuaState state = LuaState.Get(L);
            // Opens UnityEngine as a pre-module, so the wrapper lands at the same path it would
            // have had inside Bind's UnityEngine block.
            state.BeginPreModule("UnityEngine");
            UnityEngine_MeshRendererWrap.Register(state);
            // Gets the reference for the metatable that Register, one line earlier, set up for
            // MeshRenderer. It must run after Register and name the same type.
            int reference = state.GetMetaReference(typeof(UnityEngine.MeshRenderer));
            // Closes the pre-module with that reference. The return of 1 then tells Lua there is
            // one result from this opener.
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            // A failure in Register or in the metatable lookup becomes a Lua error at the point
            // where the preload is first used, not during Bind.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.ParticleSystem. It follows the same sequence as the
    /// MeshRenderer opener: get the state, open UnityEngine, Register, fetch the metatable
    /// reference, and close.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_ParticleSystem(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_ParticleSystemWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.ParticleSystem));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.MeshCollider. The base Collider wrapper is registered up
    /// front in Bind, while this derived type is only registered when its preload runs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_MeshCollider(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_MeshColliderWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.MeshCollider));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.CapsuleCollider. The typeof passed to GetMetaReference must
    /// match the wrapper registered just before it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_CapsuleCollider(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_CapsuleColliderWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.CapsuleCollider));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.Animation. The related enums AnimationBlendMode, QueueMode,
    /// PlayMode and WrapMode are registered eagerly in Bind, but the Animation class waits for this
    /// opener.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_Animation(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_AnimationWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.Animation));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.AnimationClip. It registers into the UnityEngine module and
    /// reports one result to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_AnimationClip(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_AnimationClipWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.AnimationClip));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.AnimationState. It has the same five-step sequence, with its
    /// own wrapper and typeof.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_AnimationState(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_AnimationStateWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.AnimationState));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.BlendWeights. Even an enum-style type uses the same
    /// pre-module and metatable-reference steps.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_BlendWeights(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_BlendWeightsWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.BlendWeights));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.RenderTexture. The Texture and Texture2D wrappers are
    /// registered eagerly, while this type is deferred.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_RenderTexture(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_RenderTextureWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.RenderTexture));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Preload opener for UnityEngine.Rigidbody, the last preload queued in Bind. Errors here
    /// surface as Lua errors through toluaL_exception.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaOpen_UnityEngine_Rigidbody(IntPtr L)
    {
        try
        {
            LuaState state = LuaState.Get(L);
            state.BeginPreModule("UnityEngine");
            UnityEngine_RigidbodyWrap.Register(state);
            int reference = state.GetMetaReference(typeof(UnityEngine.Rigidbody));
            state.EndPreModule(L, reference);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}

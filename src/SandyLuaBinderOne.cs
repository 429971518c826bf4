/*
 * Binds C# and Unity types into a Lua state on demand, one class name at a time, and remembers
 * which names are already bound. registerCode is the entry point. It checks SandyLuaBinder.flag1,
 * rejects names on the ignore list and returns early for names already bound. Otherwise it tries
 * BindOne, which opens a "UnityEngine" module inside the root, and then BindOne2, which uses the
 * root module alone. Only names that one of these binds are recorded. Both lists are static, so
 * every caller shares them. preBind fills in a starting set and the ignore list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System.Diagnostics;
using Object = UnityEngine.Object;


public static class SandyLuaBinderOne
{
	/// <summary>
	/// Does nothing unless SandyLuaBinder.flag1 is set. The four registerCode calls run before any
	/// addIgnoreLuaBind call here, so the ignore entries added below cannot block them. Those
	/// entries only affect later registerCode calls, which return false for names such as
	/// "Animator" without trying either switch.
	/// </summary>
	public static void preBind()
	{
		if (SandyLuaBinder.flag1)
		{
			registerCode("SandyLuaIO");
			registerCode("SandyBaseLua");
			registerCode("SandyGame");
			registerCode("GameMain");
			addIgnoreLuaBind("Animator");
			addIgnoreLuaBind("SandyCheckGroup");
			addIgnoreLuaBind("SandyModelShowComp");
			addIgnoreLuaBind("SandyHBoxExtendScroll");
		}
	}

	/// <summary>
	/// Keeps the ignore list free of duplicates by checking with a linear IndexOf before adding.
	/// Because registerCode checks this list before its registered list, a name ignored after it
	/// was bound still makes later registerCode calls return false.
	/// </summary>
	public static void addIgnoreLuaBind(string cls)
	{
		if (ignoreLuaBinds.IndexOf(cls) == -1)
		{
			ignoreLuaBinds.Add(cls);
		}
	}

	/// <summary>
	/// Class names that registerCode refuses to bind. Nothing in this class removes entries, so an
	/// ignored name stays ignored for the life of the process.
	/// </summary>
	static List<string> ignoreLuaBinds = new List<string>();

	/// <summary>
	/// Class names whose Register call has already run. The list is keyed only by the class name,
	/// not by the Lua state, so a repeat request returns true without touching any state.
	/// </summary>
	static List<string> registerd_code = new List<string>();

	/// <summary>
	/// Returns true when the name is bound by this call or was bound earlier. It returns false when
	/// flag1 is off, when the name is ignored, or when neither switch knows the name. For example,
	/// registerCode("Image") matches a case in BindOne, is added to registerd_code and returns
	/// true. A second registerCode("Image") then returns true at the IndexOf check without
	/// registering again.
	/// </summary>
	public static bool registerCode(string cls)
	{
		if (!SandyLuaBinder.flag1) return false;

		if (ignoreLuaBinds.IndexOf(cls) >= 0)
		{
			return false;
		}

		// Requesting "SandyInput" first binds "InputField" through a recursive call. This step
		// runs before the already-registered check, so it repeats on every "SandyInput" request.
		// The recursive call itself returns early once "InputField" is recorded.
		if (cls == "SandyInput")
		{
			registerCode("InputField");
		}

		if (registerd_code.IndexOf(cls) != -1) return true;
		
		// BindOne is tried before BindOne2, so a name listed in the UnityEngine switch is bound
		// inside the UnityEngine module. The Lua state is fetched from LuaScriptMgr.Instance
		// separately for each attempt.
		if (BindOne(LuaScriptMgr.Instance.getLuaStateNew(), cls))
		{
			registerd_code.Add(cls);
			return true;
		}
		if (BindOne2(LuaScriptMgr.Instance.getLuaStateNew(), cls))
		{
			registerd_code.Add(cls);
			return true;
		}
		
		// An unknown name is not recorded. Each later request for it tries both switches again and
		// logs this error again.
		SandyDebug.LogError("not find ", cls);
		return false;
	}
	/// <summary>
	/// Dispatches on the Lua-facing name to the matching wrapper's Register, inside the root module
	/// opened by BeginModule(null). The default case closes the module before returning false, so
	/// BeginModule and EndModule stay paired on every path and registerCode can safely fall through
	/// to its error log.
	/// </summary>
	static bool BindOne2(LuaState L, string cls)
	{
		L.BeginModule(null);
		switch (cls)
		{//BEGIN
			// The Lua-facing name does not always match the wrapper's name. "Debugger" maps to
			// LuaInterface_DebuggerWrap, and later "LipSync", "Antialiasing", "Bloom", "AIBase",
			// "AIPath" and "Seeker" map to namespace-prefixed wrappers. Keep the case string as
			// the name Lua code asks for.
			case "Debugger": LuaInterface_DebuggerWrap.Register(L); break;
			case "ToolUtils": ToolUtilsWrap.Register(L); break;
			case "SandyGameCache": SandyGameCacheWrap.Register(L); break;
			case "SandyEvent": SandyEventWrap.Register(L); break;
			case "SandyLuaUtil": SandyLuaUtilWrap.Register(L); break;
			case "SandySocketSendDataProxy": SandySocketSendDataProxyWrap.Register(L); break;
			case "ReceiveSocketDataMediator": ReceiveSocketDataMediatorWrap.Register(L); break;
			case "RalreLinComponent": RalreLinComponentWrap.Register(L); break;
			case "SandyTweenBase": SandyTweenBaseWrap.Register(L); break;
			case "SandyPanel": SandyPanelWrap.Register(L); break;
			case "SandyButton": SandyButtonWrap.Register(L); break;
			case "SandyMotion": SandyMotionWrap.Register(L); break;
			case "SandyProgressBar": SandyProgressBarWrap.Register(L); break;
			case "SandyTextArea": SandyTextAreaWrap.Register(L); break;
			case "SandyAccordionCell": SandyAccordionCellWrap.Register(L); break;
			case "SandyTweenHeight": SandyTweenHeightWrap.Register(L); break;
			case "SandyTweenFillAmount": SandyTweenFillAmountWrap.Register(L); break;
			case "SandyCheckBox": SandyCheckBoxWrap.Register(L); break;
			case "SandyGameCacheData": SandyGameCacheDataWrap.Register(L); break;
			case "GameObjectProxy": GameObjectProxyWrap.Register(L); break;
			case "MouseScale": MouseScaleWrap.Register(L); break;
			case "DepthOfField": DepthOfFieldWrap.Register(L); break;
			case "SandyCommand": SandyCommandWrap.Register(L); break;
			case "PatchesVO": PatchesVOWrap.Register(L); break;
			case "SandyCamera": SandyCameraWrap.Register(L); break;
			case "MouseOrbit": MouseOrbitWrap.Register(L); break;
			case "SandyUIRoot": SandyUIRootWrap.Register(L); break;
			case "DisposeData": DisposeDataWrap.Register(L); break;
			case "StringUtils": StringUtilsWrap.Register(L); break;
			case "SandyMonoBehaviour": SandyMonoBehaviourWrap.Register(L); break;
			// "RealTimeVoice" matches but registers nothing. The switch still breaks to the true
			// return, so registerCode records the name as bound and later requests return true
			// without calling any wrapper.
			case "RealTimeVoice": break;
			case "LipSync": RogoDigital_Lipsync_LipSyncWrap.Register(L); break;
			case "SandyCore": SandyCoreWrap.Register(L); break;
			case "SandyComponent": SandyComponentWrap.Register(L); break;
			case "PkgCrcQueueItem": PkgCrcQueueItemWrap.Register(L); break;
			case "Replay": ReplayWrap.Register(L); break;
			case "SandyLuaIO": SandyLuaIOWrap.Register(L); break;
			case "BundleGroupLoader": BundleGroupLoaderWrap.Register(L); break;
			case "EffectSound": EffectSoundWrap.Register(L); break;
			case "SandyImage": SandyImageWrap.Register(L); break;
			case "SandyText": SandyTextWrap.Register(L); break;
			case "SandyRoleMaterial": SandyRoleMaterialWrap.Register(L); break;
			case "GameSaveData": GameSaveDataWrap.Register(L); break;
			case "SandyAssetLoader": SandyAssetLoaderWrap.Register(L); break;
			case "SandyUITools": SandyUIToolsWrap.Register(L); break;
			case "CompGroup": CompGroupWrap.Register(L); break;
			case "SandyAccordion": SandyAccordionWrap.Register(L); break;
			case "SandySound": SandySoundWrap.Register(L); break;
			case "SandyPopupwin": SandyPopupwinWrap.Register(L); break;
			case "ServerCodeProxy": ServerCodeProxyWrap.Register(L); break;
			case "SandyDebug": SandyDebugWrap.Register(L); break;
			case "EffectInfoEditor": EffectInfoEditorWrap.Register(L); break;
			case "SandySocketReceiveDataProxy": SandySocketReceiveDataProxyWrap.Register(L); break;
			case "SceneAssets": SceneAssetsWrap.Register(L); break;
			case "ByteArray": ByteArrayWrap.Register(L); break;
			case "VersionListVO": VersionListVOWrap.Register(L); break;
			case "uploadingPhoto": uploadingPhotoWrap.Register(L); break;
			case "SandyContainerComponent": SandyContainerComponentWrap.Register(L); break;
			case "GameMain": GameMainWrap.Register(L); break;
			case "UIAtlas": UIAtlasWrap.Register(L); break;
			case "SandyItemRender": SandyItemRenderWrap.Register(L); break;
			case "SandyScrollContainerBase": SandyScrollContainerBaseWrap.Register(L); break;
			case "SandyTextImgAreaBase": SandyTextImgAreaBaseWrap.Register(L); break;
			case "SandyTimeUtils": SandyTimeUtilsWrap.Register(L); break;
			case "SandyMathUtils": SandyMathUtilsWrap.Register(L); break;
			case "WriteLog": WriteLogWrap.Register(L); break;
			case "RalreLinMonoBehaviour": RalreLinMonoBehaviourWrap.Register(L); break;
			case "UpdateVerControl": UpdateVerControlWrap.Register(L); break;
			case "VersionControl": VersionControlWrap.Register(L); break;
			case "SandySocketManager": SandySocketManagerWrap.Register(L); break;
			case "GameuiPanel": GameuiPanelWrap.Register(L); break;
			case "GameVideoPlayer": GameVideoPlayerWrap.Register(L); break;
			case "UGUIstatistics": UGUIstatisticsWrap.Register(L); break;
			case "SandyLoaderPKG": SandyLoaderPKGWrap.Register(L); break;
			case "BundleGroupLoaderTask": BundleGroupLoaderTaskWrap.Register(L); break;
			case "SandyThemeManager": SandyThemeManagerWrap.Register(L); break;
			case "tailor": tailorWrap.Register(L); break;
			case "SandyIO": SandyIOWrap.Register(L); break;
			case "UpdateVerFile": UpdateVerFileWrap.Register(L); break;
			case "SandyVideo": SandyVideoWrap.Register(L); break;
			case "SandyTweenBezier2D": SandyTweenBezier2DWrap.Register(L); break;
			case "SandyFloatTip": SandyFloatTipWrap.Register(L); break;
			case "SandyLoader": SandyLoaderWrap.Register(L); break;
			case "SandyTweenMove": SandyTweenMoveWrap.Register(L); break;
			case "SandyServices": SandyServicesWrap.Register(L); break;
			case "SandyHttp": SandyHttpWrap.Register(L); break;
			case "SandyHttp2": SandyHttp2Wrap.Register(L); break;
			case "MouseBase": MouseBaseWrap.Register(L); break;
			case "SandyGame": SandyGameWrap.Register(L); break;
			case "SandyBaseLua": SandyBaseLuaWrap.Register(L); break;
			case "LaterDisposeComp": LaterDisposeCompWrap.Register(L); break;
			case "SDK": SDKWrap.Register(L); break;
			case "GMEVoiceManager": GMEVoiceManagerWrap.Register(L); break;
			case "LoginSuccVO": LoginSuccVOWrap.Register(L); break;
			case "DynamicBone": DynamicBoneWrap.Register(L); break;
			case "ResTempData": ResTempDataWrap.Register(L); break;
			case "ResManager": ResManagerWrap.Register(L); break;
			case "GC": GCWrap.Register(L); break;
			case "ResLoadScene": ResLoadSceneWrap.Register(L); break;
			case "ResLoadAssetBundle": ResLoadAssetBundleWrap.Register(L); break;
			case "ResData": ResDataWrap.Register(L); break;
			case "SandyTextLink": SandyTextLinkWrap.Register(L); break;
			case "UISpriteAnimation": UISpriteAnimationWrap.Register(L); break;
			case "ShaderManager": ShaderManagerWrap.Register(L); break;
			case "SandyLoadPKGManager": SandyLoadPKGManagerWrap.Register(L); break;
			case "EventDelegate": EventDelegateWrap.Register(L); break;
			case "UIEventListener": UIEventListenerWrap.Register(L); break;
			case "Antialiasing": UnityStandardAssets_ImageEffects_AntialiasingWrap.Register(L); break;
			case "Bloom": UnityStandardAssets_ImageEffects_BloomWrap.Register(L); break;
			case "SandyRoleShadow": SandyRoleShadowWrap.Register(L); break;
			case "SandyShadowComp": SandyShadowCompWrap.Register(L); break;
			case "AIBase": Pathfinding_AIBaseWrap.Register(L); break;
			case "AIPath": Pathfinding_AIPathWrap.Register(L); break;
			case "Seeker": Pathfinding_SeekerWrap.Register(L); break;
			case "AstarPath": AstarPathWrap.Register(L); break;
			// Reached for any name not listed above. The module is closed here because the return
			// skips the EndModule after the switch.
			default: L.EndModule(); return false;
		}//END
		L.EndModule();
		return true;
	}

	/// <summary>
	/// Opens the root module and then the "UnityEngine" module, so these registrations happen
	/// inside the UnityEngine table. Every exit path calls EndModule twice to undo both BeginModule
	/// calls. Cases are keyed by short type names even when the wrapper covers a UI, Networking or
	/// EventSystems type; for example, "Image" selects UnityEngine_UI_ImageWrap.
	/// </summary>
	static bool BindOne(LuaState L, string cls)
	{
		L.BeginModule(null);
		L.BeginModule("UnityEngine");
		switch (cls)
		{//BEGIN
			case "RawImage": UnityEngine_UI_RawImageWrap.Register(L); break;
			case "Image": UnityEngine_UI_ImageWrap.Register(L); break;
			case "MaskableGraphic": UnityEngine_UI_MaskableGraphicWrap.Register(L); break;
			case "Graphic": UnityEngine_UI_GraphicWrap.Register(L); break;
			case "Text": UnityEngine_UI_TextWrap.Register(L); break;
			case "Application": UnityEngine_ApplicationWrap.Register(L); break;
			case "InputField": UnityEngine_UI_InputFieldWrap.Register(L); break;
			case "AssetBundleRequest": UnityEngine_AssetBundleRequestWrap.Register(L); break;
			case "RectTransformUtility": UnityEngine_RectTransformUtilityWrap.Register(L); break;
			case "Physics": UnityEngine_PhysicsWrap.Register(L); break;
			case "AudioClip": UnityEngine_AudioClipWrap.Register(L); break;
			case "AssetBundle": UnityEngine_AssetBundleWrap.Register(L); break;
			case "AsyncOperation": UnityEngine_AsyncOperationWrap.Register(L); break;
			case "SleepTimeout": UnityEngine_SleepTimeoutWrap.Register(L); break;
			case "SystemInfo": UnityEngine_SystemInfoWrap.Register(L); break;
			case "Component": UnityEngine_ComponentWrap.Register(L); break;
			case "ThreadPriority": UnityEngine_ThreadPriorityWrap.Register(L); break;
			case "PlayerPrefs": UnityEngine_PlayerPrefsWrap.Register(L); break;
			case "Behaviour": UnityEngine_BehaviourWrap.Register(L); break;
			case "MonoBehaviour": UnityEngine_MonoBehaviourWrap.Register(L); break;
			case "RectTransform": UnityEngine_RectTransformWrap.Register(L); break;
			case "Random": UnityEngine_RandomWrap.Register(L); break;
			case "Resources": UnityEngine_ResourcesWrap.Register(L); break;
			case "AnimationBlendMode": UnityEngine_AnimationBlendModeWrap.Register(L); break;
			case "QueueMode": UnityEngine_QueueModeWrap.Register(L); break;
			case "PlayMode": UnityEngine_PlayModeWrap.Register(L); break;
			case "Renderer": UnityEngine_RendererWrap.Register(L); break;
			case "WWW": UnityEngine_WWWWrap.Register(L); break;
			case "Avatar": UnityEngine_AvatarWrap.Register(L); break;
			case "Screen": UnityEngine_ScreenWrap.Register(L); break;
			case "CameraClearFlags": UnityEngine_CameraClearFlagsWrap.Register(L); break;
			case "SkinnedMeshRenderer": UnityEngine_SkinnedMeshRendererWrap.Register(L); break;
			case "Space": UnityEngine_SpaceWrap.Register(L); break;
			case "AnimatorStateInfo": UnityEngine_AnimatorStateInfoWrap.Register(L); break;
			case "AnimatorControllerParameter": UnityEngine_AnimatorControllerParameterWrap.Register(L); break;
			case "Button": UnityEngine_UI_ButtonWrap.Register(L); break;
			case "Collider": UnityEngine_ColliderWrap.Register(L); break;
			case "Time": UnityEngine_TimeWrap.Register(L); break;
			case "Texture": UnityEngine_TextureWrap.Register(L); break;
			case "Texture2D": UnityEngine_Texture2DWrap.Register(L); break;
			case "Rect": UnityEngine_RectWrap.Register(L); break;
			case "TextAnchor": UnityEngine_TextAnchorWrap.Register(L); break;
			case "CanvasScaler": UnityEngine_UI_CanvasScalerWrap.Register(L); break;
			case "RenderMode": UnityEngine_RenderModeWrap.Register(L); break;
			case "Material": UnityEngine_MaterialWrap.Register(L); break;
			case "QualitySettings": UnityEngine_QualitySettingsWrap.Register(L); break;
			case "Dropdown": UnityEngine_UI_DropdownWrap.Register(L); break;
			case "ResourceRequest": UnityEngine_ResourceRequestWrap.Register(L); break;
			case "Transform": UnityEngine_TransformWrap.Register(L); break;
			case "Collision": UnityEngine_CollisionWrap.Register(L); break;
			case "Toggle": UnityEngine_UI_ToggleWrap.Register(L); break;
			case "UnityWebRequest": UnityEngine_Networking_UnityWebRequestWrap.Register(L); break;
			case "Selectable": UnityEngine_UI_SelectableWrap.Register(L); break;
			case "KeyCode": UnityEngine_KeyCodeWrap.Register(L); break;
			case "Camera": UnityEngine_CameraWrap.Register(L); break;
			case "Canvas": UnityEngine_CanvasWrap.Register(L); break;
			case "ScrollRect": UnityEngine_UI_ScrollRectWrap.Register(L); break;
			case "BaseRaycaster": UnityEngine_EventSystems_BaseRaycasterWrap.Register(L); break;
			case "GraphicRaycaster": UnityEngine_UI_GraphicRaycasterWrap.Register(L); break;
			case "WrapMode": UnityEngine_WrapModeWrap.Register(L); break;
			case "TextAsset": UnityEngine_TextAssetWrap.Register(L); break;
			case "Skybox": UnityEngine_SkyboxWrap.Register(L); break;
			case "TrackedReference": UnityEngine_TrackedReferenceWrap.Register(L); break;
			case "Sprite": UnityEngine_SpriteWrap.Register(L); break;
			case "Slider": UnityEngine_UI_SliderWrap.Register(L); break;
			case "Shadow": UnityEngine_UI_ShadowWrap.Register(L); break;
			case "CanvasRenderer": UnityEngine_CanvasRendererWrap.Register(L); break;
			case "GameObject": UnityEngine_GameObjectWrap.Register(L); break;
			case "Scrollbar": UnityEngine_UI_ScrollbarWrap.Register(L); break;
			case "AssetBundleCreateRequest": UnityEngine_AssetBundleCreateRequestWrap.Register(L); break;
			case "WWWForm": UnityEngine_WWWFormWrap.Register(L); break;
			case "DownloadHandler": UnityEngine_Networking_DownloadHandlerWrap.Register(L); break;
			case "Shader": UnityEngine_ShaderWrap.Register(L); break;
			case "HorizontalWrapMode": UnityEngine_HorizontalWrapModeWrap.Register(L); break;
			case "LineRenderer": UnityEngine_LineRendererWrap.Register(L); break;
			case "TrailRenderer": UnityEngine_TrailRendererWrap.Register(L); break;
			case "Input": UnityEngine_InputWrap.Register(L); break;
			// Nested enum types are keyed by their bare nested name. A request for "ContentType"
			// binds InputField's ContentType, "Direction" binds Slider's Direction and "FitMode"
			// binds ContentSizeFitter's FitMode. Another type whose nested name is the same cannot
			// be added under that name without a conflict.
			case "ContentType": UnityEngine_UI_InputField_ContentTypeWrap.Register(L); break;
			case "VerticalWrapMode": UnityEngine_VerticalWrapModeWrap.Register(L); break;
			case "Outline": UnityEngine_UI_OutlineWrap.Register(L); break;
			case "Direction": UnityEngine_UI_Slider_DirectionWrap.Register(L); break;
			case "AudioSource": UnityEngine_AudioSourceWrap.Register(L); break;
			case "ContentSizeFitter": UnityEngine_UI_ContentSizeFitterWrap.Register(L); break;
			case "FitMode": UnityEngine_UI_ContentSizeFitter_FitModeWrap.Register(L); break;
			case "FontStyle": UnityEngine_FontStyleWrap.Register(L); break;
			case "TouchScreenKeyboard": UnityEngine_TouchScreenKeyboardWrap.Register(L); break;
			// Both EndModule calls are needed before returning false. Skipping one would leave the
			// UnityEngine module open when registerCode goes on to BindOne2, which would then open
			// its root module inside it.
			default: L.EndModule(); L.EndModule(); return false;
		}//END
		// The success path closes the UnityEngine module and then the root module, in the reverse
		// order they were opened.
		L.EndModule();
		L.EndModule();
		return true;
	}

}

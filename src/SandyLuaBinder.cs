/*
 * Binds C# types and callbacks to a tolua LuaState a few at a time, so the work is spread over
 * many calls instead of running all at once. Each call to Update raises a shared step counter.
 * Steps 1 to 18 go to BindUnity1 for UnityEngine wrappers, step 19 to BindUnity2 for nested
 * namespaces, delegate constructors and preload entries, and later steps to Bind for the game's
 * own wrappers. parserEnd reports when binding is finished: once the counter passes 60 it sets the
 * counter to -1, which makes Update return at once from then on. The delegate and LuaOpen
 * functions at the end are the callbacks that BindUnity2 hands to Lua.
 */
using System;
using LuaInterface;

public static class SandyLuaBinder {
	/// <summary>
	/// Step counter shared by Update and parserEnd. It is 0 before the first Update, counts upward
	/// one step per Update, and is -1 once parserEnd has declared binding finished; any negative
	/// value makes Update do nothing.
	/// </summary>
	static int Update_n = 0;
	static int Bind_n = 0;
	/// <summary>
	/// When true, Update returns without binding anything and parserEnd reports finished whatever
	/// the counter holds. It is public, so code outside this class can set it.
	/// </summary>
	public static bool flag1 = false;

	/// <summary>
	/// Runs one binding step per call against L. The counter is read and changed only here and in
	/// parserEnd, so the step order depends entirely on how many times this has been called.
	/// </summary>
	public static void Update(LuaState L)	{
		if (flag1)
			return;
		// The -1 sentinel from parserEnd stops binding. Without this check the counter would go
		// from -1 to 0 and Bind would be called with step 0, which matches none of its batches.
		if (Update_n < 0)
			return;
			
		// The increment comes before dispatch, so the first call handles step 1. BindUnity1 has no
		// batch for 0.
		Update_n++;
		SandyDebug.Log("SandyLuaBinder update", Update_n);

		// Example: the 5th call gives 5 and runs UnityEngine batch 5, the 19th runs BindUnity2
		// once, and the 20th runs Bind(L, 20). Calls 60 and 61, made before parserEnd resets the
		// counter, reach Bind with numbers that match no branch, so only an empty module is opened
		// and closed.
		if (Update_n <= 18)
			BindUnity1(L, Update_n);
		else if (Update_n == 19)
			BindUnity2(L);
		else
			Bind(L, Update_n);
	}

    /// <summary>
    /// Returns true once binding is done and false while steps remain. It is also the only place
    /// that turns the counter into the -1 sentinel that halts Update.
    /// </summary>
    public static bool parserEnd()
    {
        if (flag1)
            return true;
        // Example: a counter of 60 returns false and leaves it unchanged. At 61 the counter
        // becomes -1 and true is returned, and every later call returns true through the -1
        // branch. The reset happens only if this method is called while the counter is above 60.
        if (Update_n > 60)
        {
            Update_n = -1;//解析结束
            return true;
        }
        else if (Update_n == -1)
            return true;
        else
            return false;
    }

	/// <summary>
	/// Registers one batch of game-side wrappers for step n inside the root module. Steps 35, 45
	/// and 47 register nothing, and any n outside 20 to 59 falls through every branch. Each step
	/// still opens and closes the module and records a timing label.
	/// </summary>
	public static void Bind(LuaState L, int n) {
		// WatchFun.start here is paired with WatchFun.stop at the end of the method, which
		// receives a label built from n, for example "LuaBinder20" for step 20.
		WatchFun.start();
		// A null module name means the root table. Every wrapper below is registered at that
		// level, not under a namespace. This call must stay balanced by the EndModule at the end
		// of the method.
		L.BeginModule(null);		
		if (n == 20)
		{
			// Step 20 is the first call of Bind, made right after BindUnity2 has run at step 19.
			LuaInterface_DebuggerWrap.Register(L);

			ToolUtilsWrap.Register(L);

			SandyGameCacheWrap.Register(L);
			SandyEventWrap.Register(L);

			SandyLuaUtilWrap.Register(L);
			
			SandySocketSendDataProxyWrap.Register(L);

			ReceiveSocketDataMediatorWrap.Register(L);

		}
		else if (n == 21)
		{

			// Each branch runs on a separate call of Update, so moving a Register line into
			// another branch only changes the step on which that type becomes visible to Lua.
			RalreLinComponentWrap.Register(L);
			SandyTweenBaseWrap.Register(L);
			SandyPanelWrap.Register(L);
			SandyButtonWrap.Register(L);

		}
		else if (n == 22)
		{

			SandyMotionWrap.Register(L);
			SandyProgressBarWrap.Register(L);
			SandyTextAreaWrap.Register(L);
			SandyAccordionCellWrap.Register(L);

		}
		else if (n == 23)
		{
			SandyTweenHeightWrap.Register(L);
			SandyTweenFillAmountWrap.Register(L);

		}
		else if (n == 24)
		{
			SandyCheckBoxWrap.Register(L);

		}
		else if (n == 25)
		{
			// Step 25 registers six wrappers, one of the largest batches in Bind.
			SandyGameCacheDataWrap.Register(L);
			GameObjectProxyWrap.Register(L);
			MouseScaleWrap.Register(L);
			DepthOfFieldWrap.Register(L);
			SandyCommandWrap.Register(L);
			PatchesVOWrap.Register(L);

		}
		else if (n == 26)
		{
			SandyCameraWrap.Register(L);
			MouseOrbitWrap.Register(L);
			SandyUIRootWrap.Register(L);
			DisposeDataWrap.Register(L);
			StringUtilsWrap.Register(L);

		}
		else if (n == 27)
		{
			SandyMonoBehaviourWrap.Register(L);
			RogoDigital_Lipsync_LipSyncWrap.Register(L);

		}
		else if (n == 28)
		{
			SandyCoreWrap.Register(L);
			SandyComponentWrap.Register(L);
			PkgCrcQueueItemWrap.Register(L);
			ReplayWrap.Register(L);

		}
		else if (n == 29)
		{
			SandyLuaIOWrap.Register(L);
			BundleGroupLoaderWrap.Register(L);
			EffectSoundWrap.Register(L);

		}
		else if (n == 30)
		{
			SandyImageWrap.Register(L);
			SandyTextWrap.Register(L);
			SandyRoleMaterialWrap.Register(L);
			GameSaveDataWrap.Register(L);

		}
		else if (n == 31)
		{
			SandyAssetLoaderWrap.Register(L);

		}
		else if (n == 32)
		{
			SandyUIToolsWrap.Register(L);
			CompGroupWrap.Register(L);

		}
		else if (n == 33)
		{
			SandyAccordionWrap.Register(L);
			SandySoundWrap.Register(L);
			SandyPopupwinWrap.Register(L);
			ServerCodeProxyWrap.Register(L);
			SandyDebugWrap.Register(L);

		}
		else if (n == 34)
		{
			// Step 34 is followed by step 35, whose branch is empty, so that call only opens and
			// closes the root module.
			EffectInfoEditorWrap.Register(L);

			SandySocketReceiveDataProxyWrap.Register(L);
			SceneAssetsWrap.Register(L);

		}
		else if (n == 35)
		{

		}
		else if (n == 36)
		{
			ByteArrayWrap.Register(L);
			VersionListVOWrap.Register(L);
			uploadingPhotoWrap.Register(L);

		}
		else if (n == 37)
		{
			SandyContainerComponentWrap.Register(L);
			GameMainWrap.Register(L);
			UIAtlasWrap.Register(L);

		}
		else if (n == 38)
		{
			SandyItemRenderWrap.Register(L);
			SandyScrollContainerBaseWrap.Register(L);
			SandyTextImgAreaBaseWrap.Register(L);

		}
		else if (n == 39)
		{
			SandyTimeUtilsWrap.Register(L);

			SandyMathUtilsWrap.Register(L);
			WriteLogWrap.Register(L);

		}
		else if (n == 40)
		{
			// Two wrappers are registered at step 40.
			RalreLinMonoBehaviourWrap.Register(L);
			UpdateVerControlWrap.Register(L);

		}
		else if (n == 41)
		{
			VersionControlWrap.Register(L);
			SandySocketManagerWrap.Register(L);
			GameuiPanelWrap.Register(L);

			GameVideoPlayerWrap.Register(L);

		}
		else if (n == 42)
		{
			UGUIstatisticsWrap.Register(L);
			SandyLoaderPKGWrap.Register(L);
			BundleGroupLoaderTaskWrap.Register(L);

		}
		else if (n == 43)
		{
			SandyThemeManagerWrap.Register(L);
			tailorWrap.Register(L);

		}
		else if (n == 44)
		{
			SandyIOWrap.Register(L);
			UpdateVerFileWrap.Register(L);

		}
		else if (n == 45)
		{
		}
		else if (n == 46)
		{
			// Step 46 registers a single wrapper and sits between the empty batches 45 and 47.
			SandyVideoWrap.Register(L);
			
		}
		else if (n == 47)
		{

		}
		else if (n == 48)
		{
			SandyTweenBezier2DWrap.Register(L);
			SandyFloatTipWrap.Register(L);

		}
		else if (n == 49)
		{
			SandyLoaderWrap.Register(L);
			SandyTweenMoveWrap.Register(L);

		}
		else if (n == 50)
		{
			SandyServicesWrap.Register(L);
			SandyHttpWrap.Register(L);
			SandyHttp2Wrap.Register(L);

		}
		else if (n == 51)
		{
			// Step 51 registers three wrappers.
			MouseBaseWrap.Register(L);
			SandyGameWrap.Register(L);
			SandyBaseLuaWrap.Register(L);
		}
		else if (n == 52)
		{
			LaterDisposeCompWrap.Register(L);
			SDKWrap.Register(L);
			GMEVoiceManagerWrap.Register(L);
			LoginSuccVOWrap.Register(L);
		}
		else if (n == 53)
		{
			DynamicBoneWrap.Register(L);
			ResTempDataWrap.Register(L);
		}
		else if (n == 54)
		{
			ResManagerWrap.Register(L);
			GCWrap.Register(L);
			
		}
		else if (n == 55)
		{
			ResLoadSceneWrap.Register(L);
			ResLoadAssetBundleWrap.Register(L);
		}
		else if (n == 56)
		{
			ResDataWrap.Register(L);
			SandyTextLinkWrap.Register(L);
		}
		else if (n == 57)
		{
			UISpriteAnimationWrap.Register(L);
			ShaderManagerWrap.Register(L);
			SandyLoadPKGManagerWrap.Register(L);
		}
		else if (n == 58)
		{
			// Step 58 puts two UnityStandardAssets image-effect wrappers in the root module opened
			// at the top of Bind, not under a UnityStandardAssets module.
			EventDelegateWrap.Register(L);
			UIEventListenerWrap.Register(L);
			UnityStandardAssets_ImageEffects_AntialiasingWrap.Register(L);
			UnityStandardAssets_ImageEffects_BloomWrap.Register(L);

		}
		else if (n == 59)
		{
            // Step 59 is the last numbered batch. Later steps that reach Bind before parserEnd
            // resets the counter register nothing.
            SandyRoleShadowWrap.Register(L);
            SandyShadowCompWrap.Register(L);
			Pathfinding_AIBaseWrap.Register(L);
			Pathfinding_AIPathWrap.Register(L);
			Pathfinding_SeekerWrap.Register(L);
			AstarPathWrap.Register(L);
		}
		// Closes the root module opened at the top of Bind. An unbalanced Begin/End pair would
		// leave later registrations in the wrong table.
		L.EndModule();
		// The label carries the step number, so each step is timed under its own name.
		WatchFun.stop("LuaBinder" + n);
	}

	/// <summary>
	/// Registers one batch of UnityEngine wrappers for step n, which Update passes as 1 to 18. Two
	/// modules are opened: the root, then UnityEngine inside it. Every Register call below runs
	/// inside UnityEngine, including wrappers whose names contain UI, Networking or EventSystems,
	/// because no deeper module is opened here.
	/// </summary>
	public static void BindUnity1(LuaState L, int n) {
		// Timed with the same label pattern as Bind, so "LuaBinder5" refers to UnityEngine batch 5
		// and "LuaBinder25" to game batch 25.
		WatchFun.start();
		L.BeginModule(null);		
		L.BeginModule("UnityEngine");
		// Any n outside 1 to 18 matches no branch, and only the two empty modules are opened and
		// closed.
		if (n == 1){
			UnityEngine_UI_RawImageWrap.Register(L);
			UnityEngine_UI_ImageWrap.Register(L);
			UnityEngine_UI_MaskableGraphicWrap.Register(L);
			UnityEngine_UI_GraphicWrap.Register(L);
			UnityEngine_UI_TextWrap.Register(L);
		}
		else if (n == 2){
			UnityEngine_ApplicationWrap.Register(L);
			UnityEngine_UI_InputFieldWrap.Register(L);
			UnityEngine_AssetBundleRequestWrap.Register(L);
			UnityEngine_RectTransformUtilityWrap.Register(L);
			UnityEngine_PhysicsWrap.Register(L);
		}
		else if (n == 3){
			UnityEngine_AudioClipWrap.Register(L);
			UnityEngine_AssetBundleWrap.Register(L);
			UnityEngine_AsyncOperationWrap.Register(L);
			UnityEngine_SleepTimeoutWrap.Register(L);
			UnityEngine_SystemInfoWrap.Register(L);
		}
		else if (n == 4){
			UnityEngine_ComponentWrap.Register(L);
			UnityEngine_ThreadPriorityWrap.Register(L);
			UnityEngine_PlayerPrefsWrap.Register(L);
			UnityEngine_BehaviourWrap.Register(L);
			UnityEngine_MonoBehaviourWrap.Register(L);
		}
		else if (n == 5){
			UnityEngine_RectTransformWrap.Register(L);
			UnityEngine_RandomWrap.Register(L);
			UnityEngine_ResourcesWrap.Register(L);
			UnityEngine_AnimationBlendModeWrap.Register(L);
			UnityEngine_QueueModeWrap.Register(L);
			UnityEngine_PlayModeWrap.Register(L);
		}
		else if (n == 6){
			UnityEngine_RendererWrap.Register(L);
			UnityEngine_WWWWrap.Register(L);
			UnityEngine_AvatarWrap.Register(L);
			UnityEngine_ScreenWrap.Register(L);
			UnityEngine_CameraClearFlagsWrap.Register(L);
			UnityEngine_Rendering_AmbientModeWrap.Register(L);
		}
		else if (n == 7){
			UnityEngine_SkinnedMeshRendererWrap.Register(L);
			UnityEngine_SpaceWrap.Register(L);
			UnityEngine_AnimatorStateInfoWrap.Register(L);
			UnityEngine_AnimatorControllerParameterWrap.Register(L);
			UnityEngine_RuntimeAnimatorControllerWrap.Register(L);
			UnityEngine_UI_ButtonWrap.Register(L);
		}
		else if (n == 8){
			UnityEngine_ColliderWrap.Register(L);
			UnityEngine_TimeWrap.Register(L);
			UnityEngine_TextureWrap.Register(L);
			UnityEngine_Texture2DWrap.Register(L);
			UnityEngine_RectWrap.Register(L);
		}
		else if (n == 9){
			UnityEngine_TextAnchorWrap.Register(L);
			UnityEngine_AnimatorWrap.Register(L);
			UnityEngine_UI_CanvasScalerWrap.Register(L);
			UnityEngine_RenderModeWrap.Register(L);
			UnityEngine_TextureFormatWrap.Register(L);
		}
		else if (n == 10){
			UnityEngine_MaterialWrap.Register(L);
			UnityEngine_QualitySettingsWrap.Register(L);
			UnityEngine_UI_DropdownWrap.Register(L);
			UnityEngine_ResourceRequestWrap.Register(L);
		}
		else if (n == 11){
			UnityEngine_TransformWrap.Register(L);
			UnityEngine_CollisionWrap.Register(L);
			UnityEngine_UI_ToggleWrap.Register(L);
			UnityEngine_Networking_UnityWebRequestWrap.Register(L);
			UnityEngine_UI_SelectableWrap.Register(L);
		}
		else if (n == 12){
			UnityEngine_KeyCodeWrap.Register(L);
			UnityEngine_CameraWrap.Register(L);
			UnityEngine_CanvasWrap.Register(L);
			UnityEngine_UI_ScrollRectWrap.Register(L);
			UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
			UnityEngine_UI_GraphicRaycasterWrap.Register(L);
		}
		else if (n == 13){
			UnityEngine_WrapModeWrap.Register(L);
			UnityEngine_RenderSettingsWrap.Register(L);
			UnityEngine_TextAssetWrap.Register(L);
			UnityEngine_SkyboxWrap.Register(L);
			UnityEngine_TrackedReferenceWrap.Register(L);
		}
		else if (n == 14){
			UnityEngine_SpriteWrap.Register(L);
			UnityEngine_UI_SliderWrap.Register(L);
			UnityEngine_UI_ShadowWrap.Register(L);
			UnityEngine_CanvasRendererWrap.Register(L);
			UnityEngine_ReflectionProbeWrap.Register(L);
		}
		else if (n == 15){
			UnityEngine_GameObjectWrap.Register(L);
			UnityEngine_UI_ScrollbarWrap.Register(L);
			UnityEngine_AssetBundleCreateRequestWrap.Register(L);
			UnityEngine_WWWFormWrap.Register(L);
			UnityEngine_Networking_DownloadHandlerWrap.Register(L);
		}
		else if (n == 16){
			UnityEngine_ShaderWrap.Register(L);
			UnityEngine_HorizontalWrapModeWrap.Register(L);
			UnityEngine_LineRendererWrap.Register(L);
			UnityEngine_TrailRendererWrap.Register(L);
		}
		else if (n == 17){
			UnityEngine_InputWrap.Register(L);
			UnityEngine_UI_InputField_ContentTypeWrap.Register(L);
			UnityEngine_VerticalWrapModeWrap.Register(L);
			UnityEngine_UI_OutlineWrap.Register(L);
			UnityEngine_UI_Slider_DirectionWrap.Register(L);
		}
		else if (n == 18){
			UnityEngine_AudioSourceWrap.Register(L);
			UnityEngine_UI_ContentSizeFitterWrap.Register(L);
			UnityEngine_UI_ContentSizeFitter_FitModeWrap.Register(L);
			UnityEngine_FontStyleWrap.Register(L);
			UnityEngine_TouchScreenKeyboardWrap.Register(L);
		}
		// The two EndModule calls close UnityEngine and then the root, the reverse of the order in
		// which they were opened.
		L.EndModule();
		L.EndModule();
		WatchFun.stop("LuaBinder" + n);
	}

	#region Extensions
	/// <summary>
	/// Runs once, at step 19. It finishes the UnityEngine side with nested namespaces, registers
	/// DOTween and event-data wrappers, exposes delegate constructors through RegFunction, and
	/// queues preload entries whose wrappers are registered later on demand. Every BeginModule here
	/// needs a matching EndModule, and the nesting follows the namespace path of each type.
	/// </summary>
	public static void BindUnity2(LuaState L) {
		WatchFun.start();
		L.BeginModule(null);		
		// ElviLix and RenderHeads.Media.AVProVideo are opened and closed with nothing registered
		// in between.
		L.BeginModule("ElviLix");
		L.EndModule();
		L.BeginModule("RenderHeads.Media.AVProVideo");
		L.EndModule();
		// Re-enters UnityEngine, which stays open until the EndModule that follows the
		// RectTransform block.
		L.BeginModule("UnityEngine");
			UnityEngine_AnimatorWrap.Register(L);
			UnityEngine_MeshWrap.Register(L);
			UnityEngine_DebugWrap.Register(L);
			UnityEngine_RenderSettingsWrap.Register(L);
			// Nested inside UnityEngine, this forms UnityEngine.Rendering for the
			// ShadowCastingMode wrapper.
			L.BeginModule("Rendering");
			UnityEngine_Rendering_ShadowCastingModeWrap.Register(L);
			L.EndModule();
			// The UI module is opened and closed with nothing registered in it.
			L.BeginModule("UI");
			L.EndModule();
			// Two levels, Experimental and then Director, are closed by the two EndModule calls
			// after the DirectorPlayer wrapper.
			L.BeginModule("Experimental");
			L.BeginModule("Director");
			UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
			L.EndModule();
			L.EndModule();
			L.BeginModule("EventSystems");
			UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
			UnityEngine_EventSystems_EventTriggerWrap.Register(L);
			L.EndModule();
			L.BeginModule("Events");
				// RegFunction registers a C# function under the given name in the current module.
				// From Lua, UnityEngine.Events.UnityAction(f) or UnityAction(f, self) then builds
				// a delegate through the matching factory in the Delegates region.
				L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
			L.EndModule();
			// Camera, Application, AudioClip and RectTransform are opened here as modules only to
			// hold their nested delegate constructors. Each delegate name sits beside its outer
			// type's name.
			L.BeginModule("Camera");
				L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
			L.EndModule();
			L.BeginModule("Application");
				L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
				L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
			L.EndModule();
			L.BeginModule("AudioClip");
				L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
				L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
			L.EndModule();
			L.BeginModule("RectTransform");
				L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
			L.EndModule();
		L.EndModule();
		// DG.Tweening holds the DOTween, DOTweenAnimation and Ease wrappers and the TweenCallback
		// constructor. Core is nested one level deeper. The three EndModule calls that follow
		// close Core, Tweening and DG in that order.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_DOTweenAnimationWrap.Register(L);
		DG_Tweening_EaseWrap.Register(L);
			L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		L.BeginModule("Core");
		DG_Tweening_Core_ABSAnimationComponentWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// ModelInfoEditor is opened and closed with nothing registered in between.
		L.BeginModule("ModelInfoEditor");
		L.EndModule();
		// The UIEventListener module holds both the event-data wrappers and the four delegate
		// constructors that take those data types.
		L.BeginModule("UIEventListener");
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_AxisEventDataWrap.Register(L);
			L.RegFunction("BaseEvtDelegate", UIEventListener_BaseEvtDelegate);
			L.RegFunction("BaseEvtDelegateInt", UIEventListener_BaseEvtDelegateInt);
			L.RegFunction("PointerEvtDelegate", UIEventListener_PointerEvtDelegate);
			L.RegFunction("AxisEvtDelegate", UIEventListener_AxisEvtDelegate);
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
		// The System module exposes constructors for Action, Predicate<int>, Action<int> and
		// Comparison<int>. The two EndModule calls on the last line close System and then the root
		// module opened at the top of this method.
		L.BeginModule("System");
			L.RegFunction("Action", System_Action);
			L.RegFunction("Predicate_int", System_Predicate_int);
			L.RegFunction("Action_int", System_Action_int);
			L.RegFunction("Comparison_int", System_Comparison_int);
		L.EndModule();L.EndModule();
		// Nothing in the preload block is registered now. Each AddPreLoad links a module name and
		// a C# type to a LuaOpen function, which registers the wrapper when Lua first loads that
		// name through its preload mechanism.
		L.BeginPreLoad();
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.ParticleSystem", LuaOpen_UnityEngine_ParticleSystem, typeof(UnityEngine.ParticleSystem));
		L.AddPreLoad("UnityEngine.MeshCollider", LuaOpen_UnityEngine_MeshCollider, typeof(UnityEngine.MeshCollider));
		L.AddPreLoad("UnityEngine.CapsuleCollider", LuaOpen_UnityEngine_CapsuleCollider, typeof(UnityEngine.CapsuleCollider));
		L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
		L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
		// This is the only entry whose LuaOpen function name differs from the type.
		// LuaOpen_UnityEngine_AnimationController registers the RuntimeAnimatorController wrapper.
		L.AddPreLoad("UnityEngine.RuntimeAnimatorController", LuaOpen_UnityEngine_AnimationController, typeof(UnityEngine.RuntimeAnimatorController));
		L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
		L.AddPreLoad("UnityEngine.BlendWeights", LuaOpen_UnityEngine_BlendWeights, typeof(UnityEngine.BlendWeights));
		L.AddPreLoad("UnityEngine.RenderTexture", LuaOpen_UnityEngine_RenderTexture, typeof(UnityEngine.RenderTexture));
		L.AddPreLoad("UnityEngine.Rigidbody", LuaOpen_UnityEngine_Rigidbody, typeof(UnityEngine.Rigidbody));
		L.EndPreLoad();
		// This label is fixed rather than built from the step number, so it stays distinct from
		// the "LuaBinder"+n labels.
		WatchFun.stop("SandyLuaBinder2");
	}
	#endregion

	#region Delegates

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native Lua code under ahead-of-time
	/// compilation. All delegate factories below share one contract: argument 1 must be a Lua
	/// function, and an optional table in argument 2 is bound as self. Each pushes the new delegate
	/// and returns 1, the number of values returned to Lua. The four UIEventListener factories
	/// build through DelegateTraits&lt;T&gt;.Create; the rest use DelegateFactory.CreateDelegate
	/// with a Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListener_BaseEvtDelegate(IntPtr L) {
		try {
			// The argument count is taken before any check. A call with no arguments fails in
			// CheckLuaFunction, which raises an error that the catch below turns into a Lua error.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Example: BaseEvtDelegate(f) has count 1 and builds an unbound delegate.
			// BaseEvtDelegate(f, obj) has count 2 and binds obj as self. Arguments past the second
			// are ignored, and a non-table second argument raises an error in CheckLuaTable.
			if (count == 1) {
				Delegate arg0 = DelegateTraits<UIEventListener.BaseEvtDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UIEventListener.BaseEvtDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			// Any C# exception is handed to toluaL_exception, which reports it to Lua as an error
			// instead of letting it cross back into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UIEventListener.BaseEvtDelegateInt, built through DelegateTraits with the same
	/// function and optional-self arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListener_BaseEvtDelegateInt(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateTraits<UIEventListener.BaseEvtDelegateInt>.Create(func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UIEventListener.BaseEvtDelegateInt>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UIEventListener.PointerEvtDelegate, registered under that name in the
	/// UIEventListener module beside the PointerEventData wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListener_PointerEvtDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateTraits<UIEventListener.PointerEvtDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UIEventListener.PointerEvtDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UIEventListener.AxisEvtDelegate. Its paired event-data type, AxisEventData, is
	/// also registered in BindUnity2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListener_AxisEvtDelegate(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateTraits<UIEventListener.AxisEvtDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UIEventListener.AxisEvtDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Factory for UnityEngine.Events.UnityAction. From here on the factories pass the delegate
	/// Type to DelegateFactory.CreateDelegate, with self added only when a second argument is
	/// present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Events.UnityAction), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.Camera.CameraCallback delegates for the Camera module set up in
	/// BindUnity2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Camera.CameraCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.Application.AdvertisingIdentifierCallback delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.Application.LogCallback delegates. It shares the Application module with
	/// the factory above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.Application.LogCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.AudioClip.PCMReaderCallback delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMReaderCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.AudioClip.PCMSetPositionCallback delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityEngine.RectTransform.ReapplyDrivenProperties delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds DG.Tweening.TweenCallback delegates, registered directly in the DG.Tweening module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DG_Tweening_TweenCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds System.Action delegates, which take no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds System.Predicate&lt;int&gt; delegates. Lua calls it as System.Predicate_int, because
	/// a generic type name cannot be used as a Lua key as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Predicate_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<int>), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Predicate<int>), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds System.Action&lt;int&gt; delegates, exposed as System.Action_int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Action_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<int>), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds System.Comparison&lt;int&gt; delegates, exposed as System.Comparison_int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Comparison_int(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<int>), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(System.Comparison<int>), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds SandyEvent.EventCallback delegates, exposed in the SandyEvent module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SandyEvent_EventCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SandyEvent.EventCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(SandyEvent.EventCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds TimerData.setFunction delegates, exposed in the TimerData module.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimerData_setFunction(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(TimerData.setFunction), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(TimerData.setFunction), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds ResTempData.DataCallback delegates, exposed in the ResTempData module. The
	/// ResTempData wrapper itself is registered at step 53.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResTempData_DataCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1) {
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ResTempData.DataCallback), func);
				ToLua.Push(L, arg0);
			}
			else {
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(ResTempData.DataCallback), func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	#endregion

	#region PreLoad
	/// <summary>
	/// Preload opener that Lua runs the first time UnityEngine.MeshRenderer is loaded. It recovers
	/// the managed LuaState from the raw pointer and registers the wrapper inside a UnityEngine
	/// pre-module. The type's metatable reference goes to EndPreModule, and return 1 tells Lua one
	/// value is left on the stack as the module result. Every LuaOpen function below follows the
	/// same steps for its own type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_MeshRendererWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.MeshRenderer));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.ParticleSystem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_ParticleSystem(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_ParticleSystemWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.ParticleSystem));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.MeshCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshCollider(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_MeshColliderWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.MeshCollider));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.CapsuleCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_CapsuleCollider(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_CapsuleColliderWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.CapsuleCollider));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.Animation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animation(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_AnimationWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.Animation));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.AnimationClip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationClip(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_AnimationClipWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.AnimationClip));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener registered under the name UnityEngine.RuntimeAnimatorController. Despite its
	/// own name, it registers and looks up RuntimeAnimatorController.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationController(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_RuntimeAnimatorControllerWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.RuntimeAnimatorController));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.AnimationState.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationState(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_AnimationStateWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.AnimationState));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.BlendWeights.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_BlendWeights(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_BlendWeightsWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.BlendWeights));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.RenderTexture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTexture(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.RenderTexture));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Preload opener for UnityEngine.Rigidbody, the last entry queued by BindUnity2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaOpen_UnityEngine_Rigidbody(IntPtr L) {
		try {
			LuaState lua = LuaState.Get(L);
			lua.BeginPreModule("UnityEngine");
			UnityEngine_RigidbodyWrap.Register(lua);
			int meta = lua.GetMetaReference(typeof(UnityEngine.Rigidbody));
			lua.EndPreModule(L, meta);
			return 1;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	#endregion

}

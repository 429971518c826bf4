/// <summary>
/// Exposes the static members of SandyLuaIO to Lua scripts through the LuaInterface binding layer.
/// Register builds one Lua class table, binds each Lua-visible name to a private static callback in
/// this class, and pairs each static field with a getter and a setter callback. Each callback reads
/// its arguments from the Lua stack by position, checks their count and types, forwards them to
/// SandyLuaIO, pushes any result, and returns how many values it pushed. An exception thrown inside
/// a callback is caught and handed to toluaL_exception, so it leaves as a Lua error rather than
/// unwinding into native Lua code. Register has to run against a state before scripts can reach any
/// of these names.
/// </summary>
public class SandyLuaIOWrap
{
	/// <summary>
	/// Fills the class table for SandyLuaIO on the given state. Every registration sits between
	/// BeginClass and EndClass, and the Lua-side names are plain strings, so a name here can differ
	/// from the C# member it reaches, as "New" does.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table, with object as its base, so Lua sees no parent type above
		// SandyLuaIO. Every RegFunction and RegVar call after this lands in that table until
		// EndClass closes it.
		L.BeginClass(typeof(SandyLuaIO), typeof(object));
		// Lua scripts look up these members by the exact registered strings, spelling included.
		// Renaming a string breaks every script that uses the old name, even if the C# method is
		// unchanged, and renaming a C# method without updating the delegate here stops the build.
		L.RegFunction("addIgnoreLuaBind", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addIgnoreLuaBind));
		L.RegFunction("getAnimClip", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getAnimClip));
		L.RegFunction("registerCode", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.registerCode));
		L.RegFunction("freeDiskSpace", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.freeDiskSpace));
		L.RegFunction("setResV", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setResV));
		L.RegFunction("getLang", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getLang));
		L.RegFunction("setLang", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setLang));
		L.RegFunction("setClearMemSpeed", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setClearMemSpeed));
		L.RegFunction("setLaterDisposeResBool", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setLaterDisposeResBool));
		L.RegFunction("enabledDebug", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.enabledDebug));
		L.RegFunction("uploadLog", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.uploadLog));
		L.RegFunction("reflashSharedobject", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.reflashSharedobject));
		L.RegFunction("getSharedobjectKey", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getSharedobjectKey));
		L.RegFunction("addCommonAtlas", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addCommonAtlas));
		L.RegFunction("buglyReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.buglyReport));
		L.RegFunction("registerScene", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.registerScene));
		// The Lua name keeps the same spelling as the C# method it wraps, so scripts must call
		// unRegsterScene exactly as written.
		L.RegFunction("unRegsterScene", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.unRegsterScene));
		L.RegFunction("setTouchEnabled", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setTouchEnabled));
		L.RegFunction("getLoginUrl", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getLoginUrl));
		L.RegFunction("setCurrentScene", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setCurrentScene));
		L.RegFunction("set_gc_enabled", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_gc_enabled));
		L.RegFunction("writeChatLog", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.writeChatLog));
		L.RegFunction("readChatLog", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.readChatLog));
		L.RegFunction("writeTxtLog", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.writeTxtLog));
		L.RegFunction("readTxtLog", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.readTxtLog));
		// Registered under the spelling copyToClipbroad; a script that calls a differently spelled
		// name gets nil and fails when it tries to call it.
		L.RegFunction("copyToClipbroad", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.copyToClipbroad));
		L.RegFunction("forceLoad_noAsync", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.forceLoad_noAsync));
		L.RegFunction("GetHierarchy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.GetHierarchy));
		L.RegFunction("GetCurrentHierarchy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.GetCurrentHierarchy));
		L.RegFunction("report", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.report));
		L.RegFunction("setAssetBundleLoad", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setAssetBundleLoad));
		L.RegFunction("getAtlas", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getAtlas));
		// Lua scripts reach this under the name getSpite, which returns a Sprite looked up by
		// bundle name.
		L.RegFunction("getSpite", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getSpite));
		L.RegFunction("sendProfilerMsg", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.sendProfilerMsg));
		L.RegFunction("getSocketSendDataProxy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getSocketSendDataProxy));
		L.RegFunction("createSocketReceiveDataProxy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.createSocketReceiveDataProxy));
		L.RegFunction("sendMainSocketDataProxy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.sendMainSocketDataProxy));
		L.RegFunction("sendChatSocketDataProxy", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.sendChatSocketDataProxy));
		L.RegFunction("addServerInterfaceLua", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addServerInterfaceLua));
		L.RegFunction("addParserServerCodeLua", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addParserServerCodeLua));
		L.RegFunction("connectGameSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.connectGameSocket));
		L.RegFunction("closeGameSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.closeGameSocket));
		L.RegFunction("disposeGameSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.disposeGameSocket));
		L.RegFunction("isGameSocketConnect", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.isGameSocketConnect));
		L.RegFunction("connectChatSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.connectChatSocket));
		L.RegFunction("closeChatSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.closeChatSocket));
		L.RegFunction("disposeChatSocket", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.disposeChatSocket));
		L.RegFunction("isChatSocketConnect", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.isChatSocketConnect));
		L.RegFunction("setGameSocketKey", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setGameSocketKey));
		L.RegFunction("listenerAppEvent", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.listenerAppEvent));
		L.RegFunction("removeAppEvent", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.removeAppEvent));
		L.RegFunction("removeAllAppEventByDomain", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.removeAllAppEventByDomain));
		L.RegFunction("sendAppEvent", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.sendAppEvent));
		L.RegFunction("addAudioSource", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addAudioSource));
		L.RegFunction("setSoundEnabled", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setSoundEnabled));
		L.RegFunction("addMouseScale", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addMouseScale));
		L.RegFunction("addMouseOrbit", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addMouseOrbit));
		L.RegFunction("addDepthOfField", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.addDepthOfField));
		L.RegFunction("getAssetBundle", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getAssetBundle));
		L.RegFunction("getReceiveSocketDataCommand", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getReceiveSocketDataCommand));
		L.RegFunction("record1", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.record1));
		L.RegFunction("setFace", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setFace));
		L.RegFunction("removeAllCompItewByScene", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.removeAllCompItewByScene));
		L.RegFunction("setUpdateTotal", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.setUpdateTotal));
		L.RegFunction("createDirectory", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.createDirectory));
		L.RegFunction("getSDKLanguage", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.getSDKLanguage));
		L.RegFunction("GetCurrAppVersion", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.GetCurrAppVersion));
		L.RegFunction("IsDelayInitSDK", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.IsDelayInitSDK));
		L.RegFunction("IsSkipDownloadPatches", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.IsSkipDownloadPatches));
		L.RegFunction("InitSDK", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.InitSDK));
		L.RegFunction("gameStartReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.gameStartReport));
		L.RegFunction("gameNetworkExceptionReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.gameNetworkExceptionReport));
		L.RegFunction("gameGameBehaviourExceptionReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.gameGameBehaviourExceptionReport));
		L.RegFunction("gameCustomBehaviourReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.gameCustomBehaviourReport));
		L.RegFunction("gameFullBehaviourReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.gameFullBehaviourReport));
		L.RegFunction("SetRoleRealNameAuth", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.SetRoleRealNameAuth));
		L.RegFunction("pageCollectionReport", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.pageCollectionReport));
		L.RegFunction("openURL", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.openURL));
		L.RegFunction("stopURL", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.stopURL));
		// The Lua name has three p's, matching the C# method, and scripts must use that spelling.
		L.RegFunction("IsApppInReview", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.IsApppInReview));
		// "New" is the name Lua code calls to construct an instance, for example SandyLuaIO.New().
		// It is routed to _CreateSandyLuaIO, which takes no arguments.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(SandyLuaIOWrap._CreateSandyLuaIO));
		// Installs the __tostring metamethod, so Lua's tostring on an instance goes through the
		// library's shared op_ToString instead of a method in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// From here on each RegVar binds a static field of SandyLuaIO to a getter and a setter.
		// Reading the name in Lua runs the getter and assigning to it runs the setter, and every
		// field registered here has both, so Lua can write all of them.
		L.RegVar("renderSort_flag", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_renderSort_flag), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_renderSort_flag));
		L.RegVar("startLoadTime", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_startLoadTime), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_startLoadTime));
		L.RegVar("flag6", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_flag6), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_flag6));
		L.RegVar("profilerLuaStr", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_profilerLuaStr), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_profilerLuaStr));
		L.RegVar("loadServerListError", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_loadServerListError), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_loadServerListError));
		L.RegVar("sysFont", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_sysFont), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_sysFont));
		L.RegVar("SandyImage_b1", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_SandyImage_b1), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_SandyImage_b1));
		L.RegVar("playerName", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_playerName), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_playerName));
		L.RegVar("isFirstInstall", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_isFirstInstall), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_isFirstInstall));
		L.RegVar("isUIFixBool", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_isUIFixBool), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_isUIFixBool));
		L.RegVar("laterDisposeResBool_f", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_laterDisposeResBool_f), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_laterDisposeResBool_f));
		L.RegVar("loadNoAsync", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_loadNoAsync), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_loadNoAsync));
		L.RegVar("loadABNoAsync", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_loadABNoAsync), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_loadABNoAsync));
		L.RegVar("effect_sound_enabled", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_effect_sound_enabled), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_effect_sound_enabled));
		L.RegVar("record1_tot", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_record1_tot), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_record1_tot));
		L.RegVar("scroll_update_n", new LuaInterface.LuaCSFunction(SandyLuaIOWrap.get_scroll_update_n), new LuaInterface.LuaCSFunction(SandyLuaIOWrap.set_scroll_update_n));
		// Closes the class table opened by BeginClass. Registrations placed after this line would
		// not be part of the SandyLuaIO table.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback that native Lua code invokes through a function pointer,
	/// which AOT builds need for static methods called from native code. Every callback in this
	/// class carries the same attribute and signature: it takes the raw state pointer and returns
	/// the number of values it left on the stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSandyLuaIO(System.IntPtr L)
	{
		// Each callback keeps one exit: result is set on the success path, the argument-error path
		// or the catch, and a single return hands it to Lua.
		int result;
		try
		{
			// lua_gettop reports how many arguments the Lua caller passed. The constructor accepts
			// only zero, so SandyLuaIO.New() succeeds and SandyLuaIO.New(1) raises an error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SandyLuaIO o = new SandyLuaIO();
				// PushObject wraps the new C# instance as a Lua userdata, and the count of 1 tells
				// Lua one value was returned.
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message; the
				// value luaL_throw returns becomes the callback's result.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyLuaIO.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns the caught C# exception into a Lua error, so a failure inside SandyLuaIO or in
			// argument conversion reaches the script as an error instead of crossing into native
			// code.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one string to SandyLuaIO.addIgnoreLuaBind and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addIgnoreLuaBind(System.IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount rejects any call whose argument count is not exactly one, so both a
			// missing and an extra argument raise a Lua error before CheckString runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string s = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.addIgnoreLuaBind(s);
			// Zero results: the Lua caller receives no return values from this call.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Hands Lua the animation clips SandyLuaIO.getAnimClip returns for an Animator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getAnimClip(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject with the Animator type raises an error when argument 1 is not a userdata
			// of that type, so the cast that follows does not fail on a wrong type.
			UnityEngine.Animator animator = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Animator));
			UnityEngine.AnimationClip[] array = SandyLuaIO.getAnimClip(animator);
			// The whole clip array goes back as a single Lua value through the array overload of
			// Push, and the function reports one result.
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a string to SandyLuaIO.registerCode and returns its success flag to Lua as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int registerCode(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string content = LuaInterface.ToLua.CheckString(L, 1);
			bool b = SandyLuaIO.registerCode(content);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.freeDiskSpace as a Lua number and takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int freeDiskSpace(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			float d = SandyLuaIO.freeDiskSpace();
			// The float result is widened to double because Lua numbers are pushed as doubles;
			// widening keeps the exact float value.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards a single string to SandyLuaIO.setResV and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setResV(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string v = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.setResV(v);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string from SandyLuaIO.getLang and accepts no arguments, so calling it with any
	/// argument raises an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getLang(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.getLang();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one string to SandyLuaIO.setLang. Scripts can read it back through getLang, which
	/// reaches SandyLuaIO.getLang.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setLang(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string v = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.setLang(v);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one number and passes it to SandyLuaIO.setClearMemSpeed as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setClearMemSpeed(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Lua hands numbers over as doubles and the cast to int drops the fractional part
			// toward zero: 2.9 becomes 2 and -1.5 becomes -1. Values outside the int range are not
			// rejected here.
			int speed = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			SandyLuaIO.setClearMemSpeed(speed);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads one boolean and passes it to SandyLuaIO.setLaterDisposeResBool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setLaterDisposeResBool(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checkboolean reads argument 1 as a boolean, so the script has to pass true or
			// false rather than a number or a string.
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.setLaterDisposeResBool(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one boolean to SandyLuaIO.enabledDebug; nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int enabledDebug(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.enabledDebug(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.uploadLog with no arguments and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int uploadLog(System.IntPtr L)
	{
		int result;
		try
		{
			// Zero is the required count, so even a stray argument from a script raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.uploadLog();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes two strings, key first and value second, and passes them to
	/// SandyLuaIO.reflashSharedobject in that order. Swapping them in a script swaps them in the
	/// call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int reflashSharedobject(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string key = LuaInterface.ToLua.CheckString(L, 1);
			string v = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.reflashSharedobject(key, v);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.getSharedobjectKey as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getSharedobjectKey(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.getSharedobjectKey();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one string to SandyLuaIO.addCommonAtlas.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addCommonAtlas(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string s = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.addCommonAtlas(s);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a single error string to SandyLuaIO.buglyReport; nothing comes back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int buglyReport(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string error = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.buglyReport(error);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts one or two arguments and picks the call by count. The second argument, when present,
	/// is the boolean passed as add.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int registerScene(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// With only the scene name, add defaults to false: registerScene("a") behaves like
			// registerScene("a", false).
			if (num == 1)
			{
				string text = LuaInterface.ToLua.CheckString(L, 1);
				SandyLuaIO.registerScene(text, false);
				result = 0;
			}
			else if (num == 2)
			{
				string text = LuaInterface.ToLua.CheckString(L, 1);
				// In the two-argument form the second value has to be a boolean; a number or a
				// string there raises an error.
				bool add = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				SandyLuaIO.registerScene(text, add);
				result = 0;
			}
			else
			{
				// Zero arguments or three or more land here and raise a Lua error naming the
				// method.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.registerScene");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one string to SandyLuaIO.unRegsterScene.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int unRegsterScene(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string text = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.unRegsterScene(text);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one boolean to SandyLuaIO.setTouchEnabled.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setTouchEnabled(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.setTouchEnabled(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string from SandyLuaIO.getLoginUrl.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getLoginUrl(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.getLoginUrl();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one string to SandyLuaIO.setCurrentScene.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setCurrentScene(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string currentScene = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.setCurrentScene(currentScene);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one boolean to SandyLuaIO.set_gc_enabled.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gc_enabled(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.set_gc_enabled(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a file name and then the content, both strings, and passes them in that order to
	/// SandyLuaIO.writeChatLog.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int writeChatLog(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string fileName = LuaInterface.ToLua.CheckString(L, 1);
			string content = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.writeChatLog(fileName, content);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns whatever SandyLuaIO.readChatLog gives for the named file as one Lua string result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int readChatLog(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string fileName = LuaInterface.ToLua.CheckString(L, 1);
			string value = SandyLuaIO.readChatLog(fileName);
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same two-string shape as writeChatLog, file name first, forwarded to SandyLuaIO.writeTxtLog.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int writeTxtLog(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string fileName = LuaInterface.ToLua.CheckString(L, 1);
			string content = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.writeTxtLog(fileName, content);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.readTxtLog for the given file name as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int readTxtLog(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string fileName = LuaInterface.ToLua.CheckString(L, 1);
			string value = SandyLuaIO.readTxtLog(fileName);
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one string to SandyLuaIO.copyToClipbroad.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int copyToClipbroad(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string input = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.copyToClipbroad(input);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one boolean to SandyLuaIO.forceLoad_noAsync.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int forceLoad_noAsync(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.forceLoad_noAsync(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string SandyLuaIO.GetHierarchy builds for a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHierarchy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 has to be a GameObject userdata, which CheckObject verifies before the
			// cast.
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string value = SandyLuaIO.GetHierarchy(gameObject);
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string from SandyLuaIO.GetCurrentHierarchy and takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCurrentHierarchy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.GetCurrentHierarchy();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly six strings and forwards them by position, so a script must supply them in the
	/// order type, order, from_user, to_user, content, extra.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int report(System.IntPtr L)
	{
		int result;
		try
		{
			// Six is the only accepted count; there is no shorter form that fills the trailing
			// strings with defaults.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			string type = LuaInterface.ToLua.CheckString(L, 1);
			string order = LuaInterface.ToLua.CheckString(L, 2);
			string from_user = LuaInterface.ToLua.CheckString(L, 3);
			string to_user = LuaInterface.ToLua.CheckString(L, 4);
			string content = LuaInterface.ToLua.CheckString(L, 5);
			string extra = LuaInterface.ToLua.CheckString(L, 6);
			SandyLuaIO.report(type, order, from_user, to_user, content, extra);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one boolean to SandyLuaIO.setAssetBundleLoad.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setAssetBundleLoad(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			SandyLuaIO.setAssetBundleLoad(b);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Looks up an atlas by name through SandyLuaIO.getAtlas and returns it to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getAtlas(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string name = LuaInterface.ToLua.CheckString(L, 1);
			UIAtlas obj = SandyLuaIO.getAtlas(name);
			// The Push overload for UIAtlas wraps the result as one Lua value.
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the Sprite that SandyLuaIO.getSpite finds for a bundle name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getSpite(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string bundleName = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Sprite spite = SandyLuaIO.getSpite(bundleName);
			// PushSealed is used for the Sprite type, letting the library use the declared type
			// instead of checking for a subclass at run time.
			LuaInterface.ToLua.PushSealed<UnityEngine.Sprite>(L, spite);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a number and a string and passes them to SandyLuaIO.sendProfilerMsg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendProfilerMsg(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The type arrives as a double and is truncated to int, so 3.0 and 3.9 both reach
			// sendProfilerMsg as 3.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string msg = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.sendProfilerMsg(type, msg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Creates a send-data proxy for one or two event codes and returns it to Lua, choosing the
	/// call by argument count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getSocketSendDataProxy(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Both codes are narrowed from double to short. Fractions are dropped, and values
				// outside the short range are not rejected here.
				short sendEvtCode = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				// With a single code, the second code passed to getSocketSendDataProxy is 0, so
				// getSocketSendDataProxy(5) becomes getSocketSendDataProxy(5, 0).
				SandySocketSendDataProxy o = SandyLuaIO.getSocketSendDataProxy(sendEvtCode, 0);
				// The returned proxy goes to Lua as a userdata; the script later hands it to
				// sendMainSocketDataProxy or sendChatSocketDataProxy.
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else if (num == 2)
			{
				short sendEvtCode2 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				short sendEvt2 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				SandySocketSendDataProxy o2 = SandyLuaIO.getSocketSendDataProxy(sendEvtCode2, sendEvt2);
				LuaInterface.ToLua.PushObject(L, o2);
				result = 1;
			}
			else
			{
				// Zero arguments or three or more raise a Lua error naming the method.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.getSocketSendDataProxy");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Wraps received data in a SandySocketReceiveDataProxy through
	/// SandyLuaIO.createSocketReceiveDataProxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int createSocketReceiveDataProxy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject with the ByteArray type requires argument 1 to be a userdata of that
			// type.
			ByteArray recvData = (ByteArray)LuaInterface.ToLua.CheckObject<ByteArray>(L, 1);
			SandySocketReceiveDataProxy o = SandyLuaIO.createSocketReceiveDataProxy(recvData);
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Sends a proxy built by getSocketSendDataProxy through SandyLuaIO.sendMainSocketDataProxy and
	/// returns its boolean result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendMainSocketDataProxy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sendData = (SandySocketSendDataProxy)LuaInterface.ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			bool b = SandyLuaIO.sendMainSocketDataProxy(sendData);
			// Scripts receive the boolean SandyLuaIO returned as this call's single result.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same shape as the main-socket send, but forwarded to SandyLuaIO.sendChatSocketDataProxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendChatSocketDataProxy(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sendData = (SandySocketSendDataProxy)LuaInterface.ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			bool b = SandyLuaIO.sendChatSocketDataProxy(sendData);
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes an arbitrary Lua value and a function name to SandyLuaIO.addServerInterfaceLua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addServerInterfaceLua(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToVarObject converts argument 1 without checking its type, so a table, a userdata or
			// any other Lua value passes through as a C# object. Only the name in slot 2 is
			// type-checked.
			object obj = LuaInterface.ToLua.ToVarObject(L, 1);
			string funcName = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.addServerInterfaceLua(obj, funcName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same argument shape as addServerInterfaceLua, forwarded to
	/// SandyLuaIO.addParserServerCodeLua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addParserServerCodeLua(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// As in addServerInterfaceLua, the first argument is taken as a plain object with no
			// type check.
			object obj = LuaInterface.ToLua.ToVarObject(L, 1);
			string funcName = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.addParserServerCodeLua(obj, funcName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a host string and a port number and forwards them to SandyLuaIO.connectGameSocket;
	/// nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int connectGameSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string value = LuaInterface.ToLua.CheckString(L, 1);
			// The port is truncated from a Lua double to int, so 8080.7 becomes 8080. No range
			// check on the port happens here.
			int port = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.connectGameSocket(value, port);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.closeGameSocket with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int closeGameSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.closeGameSocket();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.disposeGameSocket with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int disposeGameSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.disposeGameSocket();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.isGameSocketConnect to Lua as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int isGameSocketConnect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool value = SandyLuaIO.isGameSocketConnect();
			LuaInterface.LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same host and port shape as connectGameSocket, forwarded to SandyLuaIO.connectChatSocket.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int connectChatSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string value = LuaInterface.ToLua.CheckString(L, 1);
			// The port goes through the same truncation to int as the game socket's.
			int port = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.connectChatSocket(value, port);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.closeChatSocket with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int closeChatSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.closeChatSocket();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.disposeChatSocket with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int disposeChatSocket(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.disposeChatSocket();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.isChatSocketConnect to Lua as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int isChatSocketConnect(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool value = SandyLuaIO.isChatSocketConnect();
			LuaInterface.LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads one byte buffer and passes it to SandyLuaIO.setGameSocketKey.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setGameSocketKey(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckByteBuffer converts argument 1 into a C# byte array, which is what
			// setGameSocketKey receives.
			byte[] src = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			SandyLuaIO.setGameSocketKey(src);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Registers an event listener in one of two forms, both with three arguments: a string, then
	/// either a number or an EventCallback, then a string. The type of the second argument decides
	/// which SandyLuaIO.listenerAppEvent overload runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int listenerAppEvent(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// CheckTypes<int, string> starting at slot 2 tests that slot 2 holds a number and slot
			// 3 a string. Slot 1 is not covered here and is checked separately by CheckString.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes<int, string>(L, 2))
			{
				string dispose = LuaInterface.ToLua.CheckString(L, 1);
				// The type test has already passed, so lua_tonumber is used without a further
				// check; the double is truncated to int, so 4.0 becomes 4.
				int evt = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				// ToString can be used instead of CheckString because CheckTypes has already
				// verified that slot 3 is a string.
				string handle = LuaInterface.ToLua.ToString(L, 3);
				SandyLuaIO.listenerAppEvent(dispose, evt, handle);
				result = 0;
			}
			else if (num == 3 && LuaInterface.TypeChecker.CheckTypes<SandyEvent.EventCallback, string>(L, 2))
			{
				string dispose2 = LuaInterface.ToLua.CheckString(L, 1);
				// ToObject returns the converted delegate, and the cast relies on the CheckTypes
				// test above.
				SandyEvent.EventCallback evt2 = (SandyEvent.EventCallback)LuaInterface.ToLua.ToObject(L, 2);
				string handle2 = LuaInterface.ToLua.ToString(L, 3);
				SandyLuaIO.listenerAppEvent(dispose2, evt2, handle2);
				result = 0;
			}
			else
			{
				// Three arguments whose second value fits neither form, or any count other than
				// three, raise a Lua error naming the method.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.listenerAppEvent");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mirrors listenerAppEvent with the same two argument forms and the same dispatch on slot 2,
	/// forwarding to the matching SandyLuaIO.removeAppEvent overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int removeAppEvent(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Number-code form: the same type test as in listenerAppEvent, so a listener added
			// with a numeric code is removed with the same three-argument shape.
			if (num == 3 && LuaInterface.TypeChecker.CheckTypes<int, string>(L, 2))
			{
				string dispose = LuaInterface.ToLua.CheckString(L, 1);
				int evt = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string handle = LuaInterface.ToLua.ToString(L, 3);
				SandyLuaIO.removeAppEvent(dispose, evt, handle);
				result = 0;
			}
			else if (num == 3 && LuaInterface.TypeChecker.CheckTypes<SandyEvent.EventCallback, string>(L, 2))
			{
				string dispose2 = LuaInterface.ToLua.CheckString(L, 1);
				SandyEvent.EventCallback evt2 = (SandyEvent.EventCallback)LuaInterface.ToLua.ToObject(L, 2);
				string handle2 = LuaInterface.ToLua.ToString(L, 3);
				SandyLuaIO.removeAppEvent(dispose2, evt2, handle2);
				result = 0;
			}
			else
			{
				// Argument shapes that match neither form raise an error instead of removing
				// anything.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.removeAppEvent");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes one string to SandyLuaIO.removeAllAppEventByDomain; it has no overloads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int removeAllAppEventByDomain(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string dispose = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.removeAllAppEventByDomain(dispose);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a SandyEvent userdata to SandyLuaIO.sendAppEvent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendAppEvent(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 has to be a SandyEvent userdata, which the generic CheckObject verifies.
			SandyEvent evt = (SandyEvent)LuaInterface.ToLua.CheckObject<SandyEvent>(L, 1);
			SandyLuaIO.sendAppEvent(evt);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the SandySound from SandyLuaIO.addAudioSource and takes no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addAudioSource(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandySound obj = SandyLuaIO.addAudioSource();
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes two booleans in order, ef then bg, and passes them in that order to
	/// SandyLuaIO.setSoundEnabled. Both are required.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setSoundEnabled(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			bool ef = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			bool bg = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.setSoundEnabled(ef, bg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the MouseScale from SandyLuaIO.addMouseScale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addMouseScale(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			MouseScale obj = SandyLuaIO.addMouseScale();
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the MouseOrbit from SandyLuaIO.addMouseOrbit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addMouseOrbit(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			MouseOrbit obj = SandyLuaIO.addMouseOrbit();
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the DepthOfField from SandyLuaIO.addDepthOfField.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addDepthOfField(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			DepthOfField obj = SandyLuaIO.addDepthOfField();
			LuaInterface.ToLua.Push(L, obj);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a ResTempData userdata and returns the GameObject that SandyLuaIO.getAssetBundle
	/// yields for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getAssetBundle(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Argument 1 has to be a ResTempData userdata.
			ResTempData res = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 1);
			UnityEngine.GameObject assetBundle = SandyLuaIO.getAssetBundle(res);
			// The result is pushed as a GameObject through PushSealed, so the script receives a
			// GameObject rather than a bundle object.
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, assetBundle);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the SandyCommand from SandyLuaIO.getReceiveSocketDataCommand as a userdata.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getReceiveSocketDataCommand(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyCommand o = SandyLuaIO.getReceiveSocketDataCommand();
			LuaInterface.ToLua.PushObject(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.record1 with no arguments. The registered field record1_tot is read and
	/// written separately through its own getter and setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int record1(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.record1();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a path and a texture name, both strings, and passes them in that order to
	/// SandyLuaIO.setFace.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setFace(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string path = LuaInterface.ToLua.CheckString(L, 1);
			string texName = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.setFace(path, texName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.removeAllCompItewByScene with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int removeAllCompItewByScene(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.removeAllCompItewByScene();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three numbers, truncates each to int and passes them in order to
	/// SandyLuaIO.setUpdateTotal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setUpdateTotal(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Each value is truncated on its own: (10.5, 3.2, 0.9) reaches setUpdateTotal as (10,
			// 3, 0).
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int num2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int num3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			SandyLuaIO.setUpdateTotal(num, num2, num3);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards one directory string to SandyLuaIO.createDirectory.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int createDirectory(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string directory = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.createDirectory(directory);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string from SandyLuaIO.getSDKLanguage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getSDKLanguage(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.getSDKLanguage();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the string from SandyLuaIO.GetCurrAppVersion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCurrAppVersion(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string value = SandyLuaIO.GetCurrAppVersion();
			LuaInterface.LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.IsDelayInitSDK as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsDelayInitSDK(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool b = SandyLuaIO.IsDelayInitSDK();
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.IsSkipDownloadPatches as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsSkipDownloadPatches(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool b = SandyLuaIO.IsSkipDownloadPatches();
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.InitSDK with no arguments and returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitSDK(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.InitSDK();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one number, truncates it to int and passes it to SandyLuaIO.gameStartReport.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int gameStartReport(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			SandyLuaIO.gameStartReport(type);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a number and two strings, in the order type, time, content, and passes them to
	/// SandyLuaIO.gameNetworkExceptionReport.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int gameNetworkExceptionReport(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// Here the numeric type comes first; gameGameBehaviourExceptionReport below puts the
			// time first, so the two calls take their arguments in different orders.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string time = LuaInterface.ToLua.CheckString(L, 2);
			string content = LuaInterface.ToLua.CheckString(L, 3);
			SandyLuaIO.gameNetworkExceptionReport(type, time, content);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes five arguments in the order time, type, method, line, content; only the second is
	/// numeric.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int gameGameBehaviourExceptionReport(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			string time = LuaInterface.ToLua.CheckString(L, 1);
			// The type is read from slot 2 and truncated to int. The line number arrives as a
			// string in slot 4, not as a number.
			int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string method = LuaInterface.ToLua.CheckString(L, 3);
			string line = LuaInterface.ToLua.CheckString(L, 4);
			string content = LuaInterface.ToLua.CheckString(L, 5);
			SandyLuaIO.gameGameBehaviourExceptionReport(time, type, method, line, content);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts two to five arguments. Any trailing extras the caller leaves out are passed to
	/// SandyLuaIO.gameCustomBehaviourReport as string.Empty, so the C# method always receives all
	/// five parameters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int gameCustomBehaviourReport(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Two arguments: reportCustom(7, "x") is forwarded as (7, "x", "", "", "").
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				SandyLuaIO.gameCustomBehaviourReport(type, content, string.Empty, string.Empty, string.Empty);
				result = 0;
			}
			else if (num == 3)
			{
				// Three arguments: (7, "x", "a") is forwarded as (7, "x", "a", "", "").
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				string extra1 = LuaInterface.ToLua.CheckString(L, 3);
				SandyLuaIO.gameCustomBehaviourReport(type, content, extra1, string.Empty, string.Empty);
				result = 0;
			}
			else if (num == 4)
			{
				// Four arguments fill extra1 and extra2 and leave extra3 empty.
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				string extra1 = LuaInterface.ToLua.CheckString(L, 3);
				string extra2 = LuaInterface.ToLua.CheckString(L, 4);
				SandyLuaIO.gameCustomBehaviourReport(type, content, extra1, extra2, string.Empty);
				result = 0;
			}
			else if (num == 5)
			{
				// Five arguments pass every value through unchanged.
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				string extra1 = LuaInterface.ToLua.CheckString(L, 3);
				string extra2 = LuaInterface.ToLua.CheckString(L, 4);
				string extra3 = LuaInterface.ToLua.CheckString(L, 5);
				SandyLuaIO.gameCustomBehaviourReport(type, content, extra1, extra2, extra3);
				result = 0;
			}
			else
			{
				// Fewer than two or more than five arguments raise a Lua error instead of
				// reporting.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.gameCustomBehaviourReport");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Accepts one to four arguments. Missing trailing strings are passed to
	/// SandyLuaIO.gameFullBehaviourReport as string.Empty, so a single number (3) is forwarded as
	/// (3, "", "", "").
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int gameFullBehaviourReport(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				SandyLuaIO.gameFullBehaviourReport(type, string.Empty, string.Empty, string.Empty);
				result = 0;
			}
			else if (num == 2)
			{
				// Two arguments: the type and the content, with both extras empty.
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				SandyLuaIO.gameFullBehaviourReport(type, content, string.Empty, string.Empty);
				result = 0;
			}
			else if (num == 3)
			{
				// Three arguments fill extra1 and leave extra2 empty.
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				string extra1 = LuaInterface.ToLua.CheckString(L, 3);
				SandyLuaIO.gameFullBehaviourReport(type, content, extra1, string.Empty);
				result = 0;
			}
			else if (num == 4)
			{
				// Four arguments pass all values through.
				int type = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string content = LuaInterface.ToLua.CheckString(L, 2);
				string extra1 = LuaInterface.ToLua.CheckString(L, 3);
				string extra2 = LuaInterface.ToLua.CheckString(L, 4);
				SandyLuaIO.gameFullBehaviourReport(type, content, extra1, extra2);
				result = 0;
			}
			else
			{
				// Zero arguments or five or more raise a Lua error naming the method.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyLuaIO.gameFullBehaviourReport");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Passes a single string to SandyLuaIO.SetRoleRealNameAuth; nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRoleRealNameAuth(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string cardNo = LuaInterface.ToLua.CheckString(L, 1);
			SandyLuaIO.SetRoleRealNameAuth(cardNo);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a view name and a parameter string, in that order, and passes them to
	/// SandyLuaIO.pageCollectionReport.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int pageCollectionReport(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string viewName = LuaInterface.ToLua.CheckString(L, 1);
			string otherpaParams = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.pageCollectionReport(viewName, otherpaParams);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a link string and a Rect and passes them to SandyLuaIO.openURL.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int openURL(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string link = LuaInterface.ToLua.CheckString(L, 1);
			// StackTraits<Rect>.Check reads argument 2 as a UnityEngine.Rect value, so the script
			// has to pass something the binding accepts as a Rect.
			UnityEngine.Rect winPos = LuaInterface.StackTraits<UnityEngine.Rect>.Check(L, 2);
			SandyLuaIO.openURL(link, winPos);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs SandyLuaIO.stopURL with no arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int stopURL(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			SandyLuaIO.stopURL();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns SandyLuaIO.IsApppInReview as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsApppInReview(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			bool b = SandyLuaIO.IsApppInReview();
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for the renderSort_flag field. Getters do not call CheckArgsCount: they ignore
	/// whatever the binding places on the stack and push only the field's current value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderSort_flag(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.renderSort_flag);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for startLoadTime; each read returns the value the field holds at that moment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_startLoadTime(System.IntPtr L)
	{
		int result;
		try
		{
			// The float field is widened to double for Lua. Widening is exact, but a value set
			// from Lua has already been rounded to float by the setter.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)SandyLuaIO.startLoadTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for the flag6 field, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag6(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.flag6);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for profilerLuaStr, pushed as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_profilerLuaStr(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, SandyLuaIO.profilerLuaStr);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for loadServerListError.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loadServerListError(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_pushinteger is used because the field is an int; the setter truncates values
			// written from Lua to int.
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyLuaIO.loadServerListError);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for sysFont; the Font is pushed through PushSealed, as the Sprite and GameObject
	/// results above are.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sysFont(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Font>(L, SandyLuaIO.sysFont);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for the SandyImage_b1 field, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SandyImage_b1(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.SandyImage_b1);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for playerName, pushed as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_playerName(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, SandyLuaIO.playerName);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for isFirstInstall, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isFirstInstall(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.isFirstInstall);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for isUIFixBool, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isUIFixBool(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.isUIFixBool);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for laterDisposeResBool_f. The method setLaterDisposeResBool takes a similar-sounding
	/// boolean, but whether it touches this field is up to SandyLuaIO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_laterDisposeResBool_f(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.laterDisposeResBool_f);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for loadNoAsync, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loadNoAsync(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.loadNoAsync);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for loadABNoAsync, pushed as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loadABNoAsync(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.loadABNoAsync);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for effect_sound_enabled. setSoundEnabled also takes an effect flag, but this getter
	/// reads only the field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_sound_enabled(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLuaIO.effect_sound_enabled);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for record1_tot, pushed as an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_record1_tot(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyLuaIO.record1_tot);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for scroll_update_n, pushed as an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scroll_update_n(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyLuaIO.scroll_update_n);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for renderSort_flag, run when a script assigns SandyLuaIO.renderSort_flag. Setters
	/// take nothing from slot 1 and return no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_renderSort_flag(System.IntPtr L)
	{
		int result;
		try
		{
			// The new value is in stack slot 2, after the table the assignment targets, so every
			// setter here reads index 2.
			bool renderSort_flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.renderSort_flag = renderSort_flag;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for startLoadTime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_startLoadTime(System.IntPtr L)
	{
		int result;
		try
		{
			// The Lua double is narrowed to float, so precision is lost: 0.1 is stored as the
			// nearest float, about 0.100000001, and a later read through the getter returns that
			// value.
			float startLoadTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.startLoadTime = startLoadTime;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for flag6; a non-boolean value in slot 2 raises an error and leaves the field
	/// unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag6(System.IntPtr L)
	{
		int result;
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.flag6 = flag;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for profilerLuaStr; slot 2 has to be a string for CheckString to accept it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_profilerLuaStr(System.IntPtr L)
	{
		int result;
		try
		{
			string profilerLuaStr = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.profilerLuaStr = profilerLuaStr;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for loadServerListError.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loadServerListError(System.IntPtr L)
	{
		int result;
		try
		{
			// The assigned number is truncated toward zero, so writing 2.8 stores 2 and writing
			// -0.5 stores 0.
			int loadServerListError = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.loadServerListError = loadServerListError;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for sysFont.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sysFont(System.IntPtr L)
	{
		int result;
		try
		{
			// The assigned value has to be a Font userdata. CheckObject raises an error for any
			// other type before the field is touched.
			UnityEngine.Font sysFont = (UnityEngine.Font)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Font));
			SandyLuaIO.sysFont = sysFont;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for SandyImage_b1, which expects a boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SandyImage_b1(System.IntPtr L)
	{
		int result;
		try
		{
			bool sandyImage_b = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.SandyImage_b1 = sandyImage_b;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for playerName; the string in slot 2 replaces the field's value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_playerName(System.IntPtr L)
	{
		int result;
		try
		{
			string playerName = LuaInterface.ToLua.CheckString(L, 2);
			SandyLuaIO.playerName = playerName;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for isFirstInstall, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isFirstInstall(System.IntPtr L)
	{
		int result;
		try
		{
			bool isFirstInstall = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.isFirstInstall = isFirstInstall;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for isUIFixBool, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isUIFixBool(System.IntPtr L)
	{
		int result;
		try
		{
			bool isUIFixBool = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.isUIFixBool = isUIFixBool;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for laterDisposeResBool_f, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_laterDisposeResBool_f(System.IntPtr L)
	{
		int result;
		try
		{
			bool laterDisposeResBool_f = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.laterDisposeResBool_f = laterDisposeResBool_f;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for loadNoAsync, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loadNoAsync(System.IntPtr L)
	{
		int result;
		try
		{
			bool loadNoAsync = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.loadNoAsync = loadNoAsync;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for loadABNoAsync, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loadABNoAsync(System.IntPtr L)
	{
		int result;
		try
		{
			bool loadABNoAsync = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.loadABNoAsync = loadABNoAsync;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for effect_sound_enabled, which expects a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_sound_enabled(System.IntPtr L)
	{
		int result;
		try
		{
			bool effect_sound_enabled = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLuaIO.effect_sound_enabled = effect_sound_enabled;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for record1_tot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_record1_tot(System.IntPtr L)
	{
		int result;
		try
		{
			// Truncated to int, so assigning 5.9 stores 5. The getter then returns 5, not the
			// value the script wrote.
			int record1_tot = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.record1_tot = record1_tot;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Setter for scroll_update_n.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scroll_update_n(System.IntPtr L)
	{
		int result;
		try
		{
			// The same truncation applies: assigning 12.4 stores 12, and values outside the int
			// range are not rejected here.
			int scroll_update_n = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyLuaIO.scroll_update_n = scroll_update_n;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}

/*
 * Exposes SandyDebug's static logging calls and debug switches to Lua scripts through the tolua
 * binding layer. Register opens a Lua class table for SandyDebug. It attaches one C# callback for
 * each function name and a getter/setter pair for each static field, then closes the table. Every
 * callback has the same shape: read and check arguments from the Lua stack, call the matching
 * SandyDebug member, push any result, and return the number of values pushed. An exception thrown
 * inside a callback is caught and passed to LuaDLL.toluaL_exception, and its return value becomes
 * the callback's result.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state of its own; it only groups the static callbacks and their cached
/// delegates.
/// </summary>
public class SandyDebugWrap
{
	/// <summary>
	/// One cached delegate per registered function and two per exposed field, one for the getter
	/// and one for the setter. Each is created the first time Register needs it. Keeping it in a
	/// static field keeps the delegate reachable for the lifetime of the class, and later Register
	/// calls pass the same instance.
	/// </summary>
	private static LuaCSFunction stopLogThreadFunc;
	private static LuaCSFunction setDefaultLogerFunc;
	private static LuaCSFunction assertFunc;
	private static LuaCSFunction logFunc;
	private static LuaCSFunction logWFunc;
	private static LuaCSFunction writeLogFunc;
	private static LuaCSFunction forceLogFunc;
	private static LuaCSFunction loadLogFunc;
	private static LuaCSFunction socketLogFunc;
	private static LuaCSFunction profileLogFunc;
	private static LuaCSFunction poolLogFunc;
	private static LuaCSFunction cacheLogFunc;
	private static LuaCSFunction themeLogFunc;
	private static LuaCSFunction threadLogFunc;
	private static LuaCSFunction battleLogFunc;
	private static LuaCSFunction logExceptionFunc;
	private static LuaCSFunction logErrorFunc;
	private static LuaCSFunction breakFunc;
	private static LuaCSFunction logWarningFunc;
	private static LuaCSFunction logWarning2Func;
	private static LuaCSFunction log3Func;
	private static LuaCSFunction getSystemInfoFunc;
	private static LuaCSFunction printObjFunc;
	private static LuaCSFunction createFunc;
	/// <summary>
	/// Unlike the other fields, this one wraps the library's generic ToLua.op_ToString rather than
	/// a method of this class.
	/// </summary>
	private static LuaCSFunction toStringFunc;
	private static LuaCSFunction getEnabledDrawlineFunc;
	private static LuaCSFunction setEnabledDrawlineFunc;
	private static LuaCSFunction getIsEditorFunc;
	private static LuaCSFunction setIsEditorFunc;
	private static LuaCSFunction getBuglyFunc;
	private static LuaCSFunction setBuglyFunc;
	private static LuaCSFunction getPackConfInsFunc;
	private static LuaCSFunction setPackConfInsFunc;
	private static LuaCSFunction getLuaSetLogEnabledFunc;
	private static LuaCSFunction setLuaSetLogEnabledFunc;
	private static LuaCSFunction getLoadLogEnabledFunc;
	private static LuaCSFunction setLoadLogEnabledFunc;
	private static LuaCSFunction getEnabledFunc;
	private static LuaCSFunction setEnabledFunc;

	/// <summary>
	/// Not used by the registration; Lua's New builds a SandyDebug through _CreateSandyDebug, not
	/// an instance of this wrapper.
	/// </summary>
	public SandyDebugWrap() {}

	public static void Register(LuaState L)
	{
        // BeginClass must come first, and every RegFunction and RegVar up to EndClass attaches to
        // the SandyDebug table, declared with System.Object as its base and null as the last
        // argument.
        L.BeginClass(typeof(SandyDebug), typeof(System.Object), null);
        LuaState luaState = L;
        string name = "stopLogThread";
        LuaCSFunction function;
        // Every block below has this shape: reuse the cached delegate if it is set, otherwise
        // create and store it, then register it under the Lua-visible name. The string is what Lua
        // scripts call, so renaming it breaks scripts even if the C# method keeps its name.
        if ((function = SandyDebugWrap.stopLogThreadFunc) == null)
        {
            function = (SandyDebugWrap.stopLogThreadFunc = new LuaCSFunction(SandyDebugWrap.stopLogThread));
        }
        luaState.RegFunction(name, function);
        LuaState luaState2 = L;
        string name2 = "setDefaultLoger";
        LuaCSFunction function2;
        if ((function2 = SandyDebugWrap.setDefaultLogerFunc) == null)
        {
            function2 = (SandyDebugWrap.setDefaultLogerFunc = new LuaCSFunction(SandyDebugWrap.setDefaultLoger));
        }
        luaState2.RegFunction(name2, function2);
        LuaState luaState3 = L;
        string name3 = "Assert";
        LuaCSFunction function3;
        if ((function3 = SandyDebugWrap.assertFunc) == null)
        {
            function3 = (SandyDebugWrap.assertFunc = new LuaCSFunction(SandyDebugWrap.Assert));
        }
        luaState3.RegFunction(name3, function3);
        LuaState luaState4 = L;
        // Log and the other variadic log entries take any number of Lua arguments, and their
        // wrappers never check a count.
        string name4 = "Log";
        LuaCSFunction function4;
        if ((function4 = SandyDebugWrap.logFunc) == null)
        {
            function4 = (SandyDebugWrap.logFunc = new LuaCSFunction(SandyDebugWrap.Log));
        }
        luaState4.RegFunction(name4, function4);
        LuaState luaState5 = L;
        string name5 = "LogW";
        LuaCSFunction function5;
        if ((function5 = SandyDebugWrap.logWFunc) == null)
        {
            function5 = (SandyDebugWrap.logWFunc = new LuaCSFunction(SandyDebugWrap.LogW));
        }
        luaState5.RegFunction(name5, function5);
        LuaState luaState6 = L;
        string name6 = "writeLog";
        LuaCSFunction function6;
        if ((function6 = SandyDebugWrap.writeLogFunc) == null)
        {
            function6 = (SandyDebugWrap.writeLogFunc = new LuaCSFunction(SandyDebugWrap.writeLog));
        }
        luaState6.RegFunction(name6, function6);
        LuaState luaState7 = L;
        string name7 = "forceLog";
        LuaCSFunction function7;
        if ((function7 = SandyDebugWrap.forceLogFunc) == null)
        {
            function7 = (SandyDebugWrap.forceLogFunc = new LuaCSFunction(SandyDebugWrap.forceLog));
        }
        luaState7.RegFunction(name7, function7);
        LuaState luaState8 = L;
        string name8 = "loadLog";
        LuaCSFunction function8;
        if ((function8 = SandyDebugWrap.loadLogFunc) == null)
        {
            function8 = (SandyDebugWrap.loadLogFunc = new LuaCSFunction(SandyDebugWrap.loadLog));
        }
        luaState8.RegFunction(name8, function8);
        LuaState luaState9 = L;
        string name9 = "socketLog";
        LuaCSFunction function9;
        if ((function9 = SandyDebugWrap.socketLogFunc) == null)
        {
            function9 = (SandyDebugWrap.socketLogFunc = new LuaCSFunction(SandyDebugWrap.socketLog));
        }
        luaState9.RegFunction(name9, function9);
        LuaState luaState10 = L;
        string name10 = "profileLog";
        LuaCSFunction function10;
        if ((function10 = SandyDebugWrap.profileLogFunc) == null)
        {
            function10 = (SandyDebugWrap.profileLogFunc = new LuaCSFunction(SandyDebugWrap.profileLog));
        }
        luaState10.RegFunction(name10, function10);
        LuaState luaState11 = L;
        string name11 = "poolLog";
        LuaCSFunction function11;
        if ((function11 = SandyDebugWrap.poolLogFunc) == null)
        {
            function11 = (SandyDebugWrap.poolLogFunc = new LuaCSFunction(SandyDebugWrap.poolLog));
        }
        luaState11.RegFunction(name11, function11);
        LuaState luaState12 = L;
        string name12 = "cacheLog";
        LuaCSFunction function12;
        if ((function12 = SandyDebugWrap.cacheLogFunc) == null)
        {
            function12 = (SandyDebugWrap.cacheLogFunc = new LuaCSFunction(SandyDebugWrap.cacheLog));
        }
        luaState12.RegFunction(name12, function12);
        LuaState luaState13 = L;
        string name13 = "themeLog";
        LuaCSFunction function13;
        if ((function13 = SandyDebugWrap.themeLogFunc) == null)
        {
            function13 = (SandyDebugWrap.themeLogFunc = new LuaCSFunction(SandyDebugWrap.themeLog));
        }
        luaState13.RegFunction(name13, function13);
        LuaState luaState14 = L;
        string name14 = "threadLog";
        LuaCSFunction function14;
        if ((function14 = SandyDebugWrap.threadLogFunc) == null)
        {
            function14 = (SandyDebugWrap.threadLogFunc = new LuaCSFunction(SandyDebugWrap.threadLog));
        }
        luaState14.RegFunction(name14, function14);
        LuaState luaState15 = L;
        string name15 = "battleLog";
        LuaCSFunction function15;
        if ((function15 = SandyDebugWrap.battleLogFunc) == null)
        {
            function15 = (SandyDebugWrap.battleLogFunc = new LuaCSFunction(SandyDebugWrap.battleLog));
        }
        luaState15.RegFunction(name15, function15);
        LuaState luaState16 = L;
        string name16 = "LogException";
        LuaCSFunction function16;
        if ((function16 = SandyDebugWrap.logExceptionFunc) == null)
        {
            function16 = (SandyDebugWrap.logExceptionFunc = new LuaCSFunction(SandyDebugWrap.LogException));
        }
        luaState16.RegFunction(name16, function16);
        LuaState luaState17 = L;
        string name17 = "LogError";
        LuaCSFunction function17;
        if ((function17 = SandyDebugWrap.logErrorFunc) == null)
        {
            function17 = (SandyDebugWrap.logErrorFunc = new LuaCSFunction(SandyDebugWrap.LogError));
        }
        luaState17.RegFunction(name17, function17);
        LuaState luaState18 = L;
        string name18 = "Break";
        LuaCSFunction function18;
        if ((function18 = SandyDebugWrap.breakFunc) == null)
        {
            function18 = (SandyDebugWrap.breakFunc = new LuaCSFunction(SandyDebugWrap.Break));
        }
        luaState18.RegFunction(name18, function18);
        LuaState luaState19 = L;
        string name19 = "LogWarning";
        LuaCSFunction function19;
        if ((function19 = SandyDebugWrap.logWarningFunc) == null)
        {
            function19 = (SandyDebugWrap.logWarningFunc = new LuaCSFunction(SandyDebugWrap.LogWarning));
        }
        luaState19.RegFunction(name19, function19);
        LuaState luaState20 = L;
        string name20 = "LogWarning2";
        LuaCSFunction function20;
        if ((function20 = SandyDebugWrap.logWarning2Func) == null)
        {
            function20 = (SandyDebugWrap.logWarning2Func = new LuaCSFunction(SandyDebugWrap.LogWarning2));
        }
        luaState20.RegFunction(name20, function20);
        LuaState luaState21 = L;
        string name21 = "Log3";
        LuaCSFunction function21;
        if ((function21 = SandyDebugWrap.log3Func) == null)
        {
            function21 = (SandyDebugWrap.log3Func = new LuaCSFunction(SandyDebugWrap.Log3));
        }
        luaState21.RegFunction(name21, function21);
        LuaState luaState22 = L;
        string name22 = "getSystemInfo";
        LuaCSFunction function22;
        if ((function22 = SandyDebugWrap.getSystemInfoFunc) == null)
        {
            function22 = (SandyDebugWrap.getSystemInfoFunc = new LuaCSFunction(SandyDebugWrap.getSystemInfo));
        }
        luaState22.RegFunction(name22, function22);
        LuaState luaState23 = L;
        string name23 = "printObj";
        LuaCSFunction function23;
        if ((function23 = SandyDebugWrap.printObjFunc) == null)
        {
            function23 = (SandyDebugWrap.printObjFunc = new LuaCSFunction(SandyDebugWrap.printObj));
        }
        luaState23.RegFunction(name23, function23);
        LuaState luaState24 = L;
        // New maps to _CreateSandyDebug, so Lua creates an instance with SandyDebug.New() and no
        // arguments.
        string name24 = "New";
        LuaCSFunction function24;
        if ((function24 = SandyDebugWrap.createFunc) == null)
        {
            function24 = (SandyDebugWrap.createFunc = new LuaCSFunction(SandyDebugWrap._CreateSandyDebug));
        }
        luaState24.RegFunction(name24, function24);
        LuaState luaState25 = L;
        // __tostring is a metamethod name, so calling tostring on a SandyDebug value in Lua runs
        // op_ToString.
        string name25 = "__tostring";
        LuaCSFunction function25;
        if ((function25 = SandyDebugWrap.toStringFunc) == null)
        {
            function25 = (SandyDebugWrap.toStringFunc = new LuaCSFunction(ToLua.op_ToString));
        }
        luaState25.RegFunction(name25, function25);
        LuaState luaState26 = L;
        // From here on, each static field is registered with RegVar as a getter/setter pair, so
        // Lua reads and assigns it like a plain field. For example, SandyDebug.enabled = false
        // runs set_enabled.
        string name26 = "enabled_drawline";
        LuaCSFunction get;
        if ((get = SandyDebugWrap.getEnabledDrawlineFunc) == null)
        {
            get = (SandyDebugWrap.getEnabledDrawlineFunc = new LuaCSFunction(SandyDebugWrap.get_enabled_drawline));
        }
        LuaCSFunction set;
        if ((set = SandyDebugWrap.setEnabledDrawlineFunc) == null)
        {
            set = (SandyDebugWrap.setEnabledDrawlineFunc = new LuaCSFunction(SandyDebugWrap.set_enabled_drawline));
        }
        luaState26.RegVar(name26, get, set);
        LuaState luaState27 = L;
        string name27 = "isEditor";
        LuaCSFunction get2;
        if ((get2 = SandyDebugWrap.getIsEditorFunc) == null)
        {
            get2 = (SandyDebugWrap.getIsEditorFunc = new LuaCSFunction(SandyDebugWrap.get_isEditor));
        }
        LuaCSFunction set2;
        if ((set2 = SandyDebugWrap.setIsEditorFunc) == null)
        {
            set2 = (SandyDebugWrap.setIsEditorFunc = new LuaCSFunction(SandyDebugWrap.set_isEditor));
        }
        luaState27.RegVar(name27, get2, set2);
        LuaState luaState28 = L;
        string name28 = "bugly";
        LuaCSFunction get3;
        if ((get3 = SandyDebugWrap.getBuglyFunc) == null)
        {
            get3 = (SandyDebugWrap.getBuglyFunc = new LuaCSFunction(SandyDebugWrap.get_bugly));
        }
        LuaCSFunction set3;
        if ((set3 = SandyDebugWrap.setBuglyFunc) == null)
        {
            set3 = (SandyDebugWrap.setBuglyFunc = new LuaCSFunction(SandyDebugWrap.set_bugly));
        }
        luaState28.RegVar(name28, get3, set3);
        LuaState luaState29 = L;
        // packConf_ins is the only field that is not a boolean: its getter pushes an object and
        // its setter requires a PackConfig.
        string name29 = "packConf_ins";
        LuaCSFunction get4;
        if ((get4 = SandyDebugWrap.getPackConfInsFunc) == null)
        {
            get4 = (SandyDebugWrap.getPackConfInsFunc = new LuaCSFunction(SandyDebugWrap.get_packConf_ins));
        }
        LuaCSFunction set4;
        if ((set4 = SandyDebugWrap.setPackConfInsFunc) == null)
        {
            set4 = (SandyDebugWrap.setPackConfInsFunc = new LuaCSFunction(SandyDebugWrap.set_packConf_ins));
        }
        luaState29.RegVar(name29, get4, set4);
        LuaState luaState30 = L;
        string name30 = "luaSetLogEnabled";
        LuaCSFunction get5;
        if ((get5 = SandyDebugWrap.getLuaSetLogEnabledFunc) == null)
        {
            get5 = (SandyDebugWrap.getLuaSetLogEnabledFunc = new LuaCSFunction(SandyDebugWrap.get_luaSetLogEnabled));
        }
        LuaCSFunction set5;
        if ((set5 = SandyDebugWrap.setLuaSetLogEnabledFunc) == null)
        {
            set5 = (SandyDebugWrap.setLuaSetLogEnabledFunc = new LuaCSFunction(SandyDebugWrap.set_luaSetLogEnabled));
        }
        luaState30.RegVar(name30, get5, set5);
        LuaState luaState31 = L;
        string name31 = "loadLog_enabled";
        LuaCSFunction get6;
        if ((get6 = SandyDebugWrap.getLoadLogEnabledFunc) == null)
        {
            get6 = (SandyDebugWrap.getLoadLogEnabledFunc = new LuaCSFunction(SandyDebugWrap.get_loadLog_enabled));
        }
        LuaCSFunction set6;
        if ((set6 = SandyDebugWrap.setLoadLogEnabledFunc) == null)
        {
            set6 = (SandyDebugWrap.setLoadLogEnabledFunc = new LuaCSFunction(SandyDebugWrap.set_loadLog_enabled));
        }
        luaState31.RegVar(name31, get6, set6);
        LuaState luaState32 = L;
        string name32 = "enabled";
        LuaCSFunction get7;
        if ((get7 = SandyDebugWrap.getEnabledFunc) == null)
        {
            get7 = (SandyDebugWrap.getEnabledFunc = new LuaCSFunction(SandyDebugWrap.get_enabled));
        }
        LuaCSFunction set7;
        if ((set7 = SandyDebugWrap.setEnabledFunc) == null)
        {
            set7 = (SandyDebugWrap.setEnabledFunc = new LuaCSFunction(SandyDebugWrap.set_enabled));
        }
        luaState32.RegVar(name32, get7, set7);
        // EndClass pairs with the BeginClass above and closes the registration, so it stays the
        // last call.
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a native callback target for the LuaCSFunction
    /// delegate type, which ahead-of-time compiled builds need. Every callback in this class
    /// carries it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSandyDebug(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. Only the zero-argument form
			// is accepted: SandyDebug.New() pushes one new object and returns 1, while
			// SandyDebug.New(5) sees a count of 1 and raises the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				var obj = new SandyDebug();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyDebug.New");
		}
		catch(Exception e)
		{
			// Failures from the constructor or the push are reported through toluaL_exception, and
			// its result is returned as the callback's result count.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int stopLogThread(IntPtr L)
	{
		try
		{
			// The call is rejected unless the argument count is exactly 0, and the check runs
			// before stopLogThread. The wrapper returns 0 because it pushes nothing back to Lua.
			ToLua.CheckArgsCount(L, 0);
            SandyDebug.stopLogThread();
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setDefaultLoger(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 goes through luaL_checkboolean rather than Lua truthiness, so the argument is
			// meant to be a real true or false.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
            SandyDebug.setDefaultLoger(arg0);
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Assert(IntPtr L)
	{
		try
		{
			// Assert needs exactly two arguments: the condition in slot 1 and a message string in
			// slot 2. Assert(false) with no message fails the count check before SandyDebug.Assert
			// is reached.
			ToLua.CheckArgsCount(L, 2);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			string o1 = ToLua.CheckString(L, 2);
            SandyDebug.Assert(arg0, o1);
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Log(IntPtr L)
	{
		try
		{
			// All stack values from slot 1 up to the top are gathered into one object array and
			// passed as the params argument. For Log("hp", 30) the count is 2 and the array holds
			// both values in order.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.Log(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogW(IntPtr L)
    {
        try
        {
            // Same gathering as Log, forwarding every argument to SandyDebug.LogW with no count or
            // type check.
            int count = LuaDLL.lua_gettop(L);
            System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
            SandyDebug.LogW(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int writeLog(IntPtr L)
	{
		try
		{
			// Same params pattern as Log. The wrapper does no filtering, so any decision about
			// whether a line is written is made inside SandyDebug.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.writeLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int forceLog(IntPtr L)
	{
		try
		{
			// Forwards all arguments unchanged, like the other variadic log wrappers.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.forceLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int loadLog(IntPtr L)
	{
		try
		{
			// The loadLog_enabled flag exposed below is not consulted here; the call is forwarded
			// unchanged.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.loadLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int socketLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding; the result count is 0 because nothing is pushed.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.socketLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int profileLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.profileLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.profileLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int poolLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.poolLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.poolLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int cacheLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.cacheLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.cacheLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int themeLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.themeLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.themeLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int threadLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.threadLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.threadLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int battleLog(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.battleLog.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.battleLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogException(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and CheckObject<System.Exception> requires it to
			// be a C# Exception object. A Lua string or error value is therefore not accepted as
			// is.
			ToLua.CheckArgsCount(L, 1);
			System.Exception arg0 = (System.Exception)ToLua.CheckObject<System.Exception>(L, 1);
			SandyDebug.LogException(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogError(IntPtr L)
	{
		try
		{
			// Unlike LogException, LogError takes any number of values of any type and gathers
			// them into the params array.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.LogError(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Break(IntPtr L)
	{
		try
		{
			// Takes no arguments; any argument makes the count check fail before SandyDebug.Break
			// runs.
			ToLua.CheckArgsCount(L, 0);
            SandyDebug.Break();
            return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogWarning(IntPtr L)
	{
		try
		{
			// Variadic like Log, forwarding every stack value to SandyDebug.LogWarning.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.LogWarning(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogWarning2(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.LogWarning2.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.LogWarning2(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Log3(IntPtr L)
	{
		try
		{
			// Same variadic forwarding into SandyDebug.Log3.
			int count = LuaDLL.lua_gettop(L);
			System.Object[] arg0 = ToLua.ToParamsObject(L, 1, count - 0);
			SandyDebug.Log3(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int getSystemInfo(IntPtr L)
	{
		try
		{
			// Takes no arguments and returns 1, because the string from getSystemInfo is pushed as
			// the single Lua result.
			ToLua.CheckArgsCount(L, 0);
			string o = SandyDebug.getSystemInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int printObj(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVarObject converts whatever Lua value is in slot 1, so tables, numbers and
			// userdata all reach printObj. The string it returns is pushed as one result.
			System.Object arg0 = ToLua.ToVarObject(L, 1);
			string o = SandyDebug.printObj(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_enabled_drawline(IntPtr L)
	{
		try
		{
			// Getters read no arguments, push the current static value and return 1; reading
			// SandyDebug.enabled_drawline in Lua yields a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.enabled_drawline);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isEditor(IntPtr L)
	{
		try
		{
			// Pushes the current isEditor flag as a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.isEditor);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_bugly(IntPtr L)
	{
		try
		{
			// Pushes the current bugly flag as a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.bugly);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_packConf_ins(IntPtr L)
	{
		try
		{
			// ToLua.Push is used here instead of lua_pushboolean because packConf_ins holds an
			// object reference.
			ToLua.Push(L, SandyDebug.packConf_ins);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_luaSetLogEnabled(IntPtr L)
	{
		try
		{
			// Pushes the current luaSetLogEnabled flag as a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.luaSetLogEnabled);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_loadLog_enabled(IntPtr L)
	{
		try
		{
			// Pushes the current loadLog_enabled flag as a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.loadLog_enabled);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_enabled(IntPtr L)
	{
		try
		{
			// Pushes the current enabled flag as a boolean.
			LuaDLL.lua_pushboolean(L, SandyDebug.enabled);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_enabled_drawline(IntPtr L)
	{
		try
		{
			// Setters take the new value from slot 2 and do not read slot 1. A value that fails
			// luaL_checkboolean, such as SandyDebug.enabled_drawline = 1, is rejected before the
			// field is written.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			SandyDebug.enabled_drawline = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isEditor(IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Same setter pattern: slot 2 is checked as a boolean and stored in the static
			// isEditor.
			SandyDebug.isEditor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_bugly(IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Same setter pattern for bugly; the assignment happens only after the boolean check
			// succeeds.
			SandyDebug.bugly = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_packConf_ins(IntPtr L)
	{
		try
		{
			// The new value must pass CheckObject<PackConfig> before the field is written; a value
			// that fails the check leaves packConf_ins unchanged.
			PackConfig arg0 = (PackConfig)ToLua.CheckObject<PackConfig>(L, 2);
			SandyDebug.packConf_ins = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_luaSetLogEnabled(IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Same setter pattern for luaSetLogEnabled, read from slot 2.
			SandyDebug.luaSetLogEnabled = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_loadLog_enabled(IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Assigning loadLog_enabled from Lua only stores the flag; the loadLog wrapper above
			// forwards calls without reading it.
			SandyDebug.loadLog_enabled = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_enabled(IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Because enabled is static, the new value is seen by every caller that reads
			// SandyDebug.enabled afterwards, whether from Lua or C#.
			SandyDebug.enabled = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

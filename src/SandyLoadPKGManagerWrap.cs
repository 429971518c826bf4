/// <summary>
/// Exposes SandyLoadPKGManager to Lua scripts through the ToLua binding layer. Register binds each
/// script-visible name to a static callback below. Each callback reads its arguments from the Lua
/// stack, calls the managed object, pushes any result back, and returns how many values it pushed.
/// Every callback catches managed exceptions and hands them to toluaL_exception, so they surface as
/// Lua errors. userCURL is static on the managed class, while the other properties act on the
/// object in stack slot 1.
/// </summary>
public class SandyLoadPKGManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Giving RalreLinComponent as the base lets scripts reach members inherited from it through
		// this class.
		L.BeginClass(typeof(SandyLoadPKGManager), typeof(RalreLinComponent), null);
		// Lua names are case-sensitive, so scripts must call "Reset" with a capital R and the
		// other methods in lowercase, exactly as written here.
		L.RegFunction("load", load);
		L.RegFunction("shutDown", shutDown);
		L.RegFunction("stop", stop);
		L.RegFunction("resume", resume);
		L.RegFunction("pause", pause);
		L.RegFunction("Reset", Reset);
		L.RegFunction("isDownloading", isDownloading);
		L.RegFunction("getError", getError);
		// Scripts construct an instance with SandyLoadPKGManager.New(), which routes to the
		// constructor callback below.
		L.RegFunction("New", _CreateSandyLoadPKGManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter; url passes null for the setter, so scripts can read
		// url but not assign it.
		L.RegVar("userCURL", get_userCURL, set_userCURL);
		L.RegVar("pkgLoader", get_pkgLoader, set_pkgLoader);
		L.RegVar("pkgCURL", get_pkgCURL, set_pkgCURL);
		L.RegVar("url", get_url, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a LuaCSFunction that native Lua code can call back into.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSandyLoadPKGManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; New with any argument goes to the
			// error branch.
			if (count == 0)
			{
				SandyLoadPKGManager obj = new SandyLoadPKGManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// The return value is the number of results pushed, here the one new object.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyLoadPKGManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int load(System.IntPtr L)
	{
		try
		{
			// Slot 1 is the receiver, which colon syntax such as mgr:load(data) supplies, and slot
			// 2 is the ResTempData. Any other count throws, and the catch turns that into a Lua
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			ResTempData arg0 = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 2);
			obj.load(arg0);
			// load leaves nothing on the stack, so zero results are reported to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int shutDown(System.IntPtr L)
	{
		try
		{
			// The count of 1 allows only the receiver, so passing any extra argument is an error;
			// stop, resume, pause and Reset follow the same pattern.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			obj.shutDown();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			obj.stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int resume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			obj.resume();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			obj.pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isDownloading(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			bool o = obj.isDownloading();
			// The bool result becomes a Lua boolean, and 1 tells Lua one value was returned.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getError(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)LuaInterface.ToLua.CheckObject<SandyLoadPKGManager>(L, 1);
			string o = obj.getError();
			// The managed string is pushed as a Lua string, giving one result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_userCURL(System.IntPtr L)
	{
		try
		{
			// userCURL is static, so the stack is not read for a receiver.
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyLoadPKGManager.userCURL);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pkgLoader(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Unlike the methods, the property callbacks use ToObject without a type check. If the
			// receiver is nil, o is null and reading obj.pkgLoader throws a
			// NullReferenceException. The catch passes o and the indexing message to
			// toluaL_exception.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)o;
			SandyLoaderPKG ret = obj.pkgLoader;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgLoader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pkgCURL(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)o;
			SandyLoaderPKGCURL ret = obj.pkgCURL;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgCURL on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_url(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)o;
			// The same null-receiver path applies here, and the string result is pushed back to
			// Lua.
			string ret = obj.url;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_userCURL(System.IntPtr L)
	{
		try
		{
			// For a property assignment, slot 2 holds the value being assigned; it must be a
			// boolean. Slot 1 is not read because the field is static.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyLoadPKGManager.userCURL = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pkgLoader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)o;
			// The receiver is read without a type check, but the assigned value must be a
			// SandyLoaderPKG or the check throws before the field changes.
			SandyLoaderPKG arg0 = (SandyLoaderPKG)LuaInterface.ToLua.CheckObject<SandyLoaderPKG>(L, 2);
			obj.pkgLoader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgLoader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pkgCURL(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyLoadPKGManager obj = (SandyLoadPKGManager)o;
			// As with pkgLoader, the field is assigned only after the new value passes the
			// SandyLoaderPKGCURL type check.
			SandyLoaderPKGCURL arg0 = (SandyLoaderPKGCURL)LuaInterface.ToLua.CheckObject<SandyLoaderPKGCURL>(L, 2);
			obj.pkgCURL = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgCURL on a nil value");
		}
	}
}

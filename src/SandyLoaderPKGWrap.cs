/*
 * Exposes SandyLoaderPKG to Lua through ToLua. Register builds a class table that binds method
 * names, a constructor and two properties to static callbacks. Each callback reads its arguments
 * from the Lua stack and checks their count and types. It then forwards the call to the C# loader,
 * pushes any return value and returns how many values it pushed. Exceptions become Lua errors
 * through toluaL_exception instead of escaping into native code. Register has to run on a LuaState
 * before any script uses the class.
 */
using System;
using LuaInterface;

public class SandyLoaderPKGWrap
{
	public SandyLoaderPKGWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Registering RalreLinComponent as the base lets scripts call its members on a loader
		// through the metatable chain.
		L.BeginClass(typeof(SandyLoaderPKG), typeof(RalreLinComponent), null);
		L.RegFunction("load", load);
		L.RegFunction("stop", stop);
		L.RegFunction("resume", resume);
		L.RegFunction("pause", pause);
		L.RegFunction("Reset", Reset);
		L.RegFunction("isDownloading", isDownloading);
		L.RegFunction("OnUpdatePatchBreakPointDownload", OnUpdatePatchBreakPointDownload);
		L.RegFunction("OnDownloadProgress", OnDownloadProgress);
		L.RegFunction("OnDownloadFinish", OnDownloadFinish);
		L.RegFunction("OnDownloadError", OnDownloadError);
		L.RegFunction("getError", getError);
		L.RegFunction("OnUpdateStop", OnUpdateStop);
		L.RegFunction("OnPatchCrcInvalid", OnPatchCrcInvalid);
		// Maps the script-side constructor to _CreateSandyLoaderPKG, so scripts create loaders
		// with SandyLoaderPKG.New().
		L.RegFunction("New", _CreateSandyLoaderPKG);
		// Uses ToLua's generic conversion, so tostring(loader) gives the C# object's string form.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The manager property can be read and written from Lua.
		L.RegVar("manager", get_manager, set_manager);
		// url is registered with a null setter, so scripts can read it but have no way to assign
		// it.
		L.RegVar("url", get_url, null);
		L.EndClass();
	}

	/// <summary>
	/// Mono needs this attribute to let native Lua code call a static C# method under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSandyLoaderPKG(IntPtr L)
	{
		int result;

		try
		{
			int num = LuaDLL.lua_gettop(L);

			// lua_gettop returns the number of arguments. Only the zero-argument form is accepted,
			// so New(x) raises a Lua error instead of silently ignoring x.
			if (num == 0)
			{
				SandyLoaderPKG o = new SandyLoaderPKG();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyLoaderPKG.New");
			}
		}
		catch (Exception e)
		{
			// Converts a failure in the constructor into a Lua error, so the exception does not
			// cross the native call boundary.
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int load(IntPtr L)
	{
		int result;

		try
		{
			// The count includes the receiver, so the script must call loader:load(data): slot 1
			// is the loader and slot 2 is the ResTempData. A wrong count or type raises a Lua
			// error before the loader is touched.
			ToLua.CheckArgsCount(L, 2);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			ResTempData data = (ResTempData)ToLua.CheckObject<ResTempData>(L, 2);
			loader.load(data);
			// Returning 0 tells Lua that no values were pushed.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int stop(IntPtr L)
	{
		int result;

		try
		{
			// A count of 1 means only the receiver. Colon syntax loader:stop() is required,
			// because loader.stop() passes no self and fails this check.
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			loader.stop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int resume(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			loader.resume();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int pause(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			loader.pause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			loader.Reset();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isDownloading(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			bool flag = loader.isDownloading();
			// The flag is pushed as a Lua boolean, and returning 1 tells Lua to take one result
			// from the stack top.
			LuaDLL.lua_pushboolean(L, flag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdatePatchBreakPointDownload(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			string text = ToLua.CheckString(L, 2);
			loader.OnUpdatePatchBreakPointDownload(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDownloadProgress(IntPtr L)
	{
		int result;

		try
		{
			// Expects five arguments: the receiver, a string and three integers.
			ToLua.CheckArgsCount(L, 5);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			string text = ToLua.CheckString(L, 2);
			// The three integers are read as 64-bit values, so sizes beyond the int range are not
			// truncated on the way in.
			long first = LuaDLL.tolua_checkint64(L, 3);
			long second = LuaDLL.tolua_checkint64(L, 4);
			long num = LuaDLL.tolua_checkint64(L, 5);
			loader.OnDownloadProgress(text, first, second, num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDownloadFinish(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			string text = ToLua.CheckString(L, 2);
			loader.OnDownloadFinish(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDownloadError(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			// luaL_checknumber yields a double, and the cast drops the fraction toward zero; for
			// example, 3.7 becomes 3.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			loader.OnDownloadError(num);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getError(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			string str = loader.getError();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateStop(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			loader.OnUpdateStop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPatchCrcInvalid(IntPtr L)
	{
		int result;

		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandyLoaderPKG loader = (SandyLoaderPKG)ToLua.CheckObject<SandyLoaderPKG>(L, 1);
			string text = ToLua.CheckString(L, 2);
			loader.OnPatchCrcInvalid(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_manager(IntPtr L)
	{
		object obj = null;
		int result;

		try
		{
			// ToObject does no type check on slot 1. If the script passes nil, the cast yields
			// null and reading manager throws. That exception is caught below.
			obj = ToLua.ToObject(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)obj;
			SandyLoadPKGManager sandyLoadPKGManager = loader.manager;
			ToLua.PushObject(L, sandyLoadPKGManager);
			result = 1;
		}
		catch (Exception e)
		{
			// Passing obj lets toluaL_exception use the nil-index message when slot 1 held no
			// object.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index manager on a nil value");
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_url(IntPtr L)
	{
		object obj = null;
		int result;

		try
		{
			// Reads the receiver the same way as get_manager, so a nil receiver follows the same
			// catch path.
			obj = ToLua.ToObject(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)obj;
			string url = loader.url;
			LuaDLL.lua_pushstring(L, url);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index url on a nil value");
		}

		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_manager(IntPtr L)
	{
		object obj = null;
		int result;

		try
		{
			// In an assignment such as loader.manager = m, slot 1 holds the loader and slot 2
			// holds the new value.
			obj = ToLua.ToObject(L, 1);
			SandyLoaderPKG loader = (SandyLoaderPKG)obj;
			// A value that is not a SandyLoadPKGManager raises a Lua error, and loader.manager
			// keeps its previous value.
			SandyLoadPKGManager manager = (SandyLoadPKGManager)ToLua.CheckObject<SandyLoadPKGManager>(L, 2);
			loader.manager = manager;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index manager on a nil value");
		}

		return result;
	}
}

/*
 * Binds BundleGroupLoader to Lua through tolua. Register declares it under RalreLinMonoBehaviour,
 * maps method names to callbacks, and maps pkgPath, loadType, dispose_total, flag1, flag2 and
 * assetBundle to getter and setter callbacks. Instance method callbacks take the loader from stack
 * slot 1, check the remaining arguments, call the matching C# member, push any result and return
 * the number of values pushed; checkFlag2 is static and takes no loader. Property callbacks read
 * the object from slot 1 and, for setters, the new value from slot 2. Exceptions become Lua errors
 * rather than crossing into native code.
 */
using System;
using LuaInterface;

public class BundleGroupLoaderWrap
{
	/// <summary>
	/// Each delegate is created on the first Register and cached here, so later registrations reuse
	/// it and it stays referenced while Lua holds its native pointer.
	/// </summary>
	static LuaCSFunction checkFlag2Function;
	static LuaCSFunction logFunction;
	static LuaCSFunction loadFromFileAsyncFunction;
	static LuaCSFunction loadFromMemoryAsyncFunction;
	static LuaCSFunction loadFromWWWFunction;
	static LuaCSFunction unloadFunction;
	static LuaCSFunction reliveFunction;
	static LuaCSFunction laterDisposeFunction;
	static LuaCSFunction checkDisposeFunction;
	static LuaCSFunction disposeFunction;
	static LuaCSFunction disposeNowFunction;
	static LuaCSFunction clearResRefFunction;
	static LuaCSFunction checkAddFunction;
	static LuaCSFunction createFunction;
	static LuaCSFunction toStringFunction;
	static LuaCSFunction getPkgPathFunction;
	static LuaCSFunction setPkgPathFunction;
	static LuaCSFunction getLoadTypeFunction;
	static LuaCSFunction setLoadTypeFunction;
	static LuaCSFunction getDisposeTotalFunction;
	static LuaCSFunction setDisposeTotalFunction;
	static LuaCSFunction getFlag1Function;
	static LuaCSFunction setFlag1Function;
	static LuaCSFunction getFlag2Function;
	static LuaCSFunction setFlag2Function;
	static LuaCSFunction getAssetBundleFunction;
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket every RegFunction and RegVar call, and the base type
		// registers this class as derived from RalreLinMonoBehaviour.
		L.BeginClass(typeof(BundleGroupLoader), typeof(RalreLinMonoBehaviour), null);
		L.RegFunction("checkFlag2", checkFlag2Function ?? (checkFlag2Function = new LuaCSFunction(checkFlag2)));
		L.RegFunction("log", logFunction ?? (logFunction = new LuaCSFunction(log)));
		L.RegFunction("LoadFromFileAsync", loadFromFileAsyncFunction ?? (loadFromFileAsyncFunction = new LuaCSFunction(LoadFromFileAsync)));
		L.RegFunction("LoadFromMemoryAsync", loadFromMemoryAsyncFunction ?? (loadFromMemoryAsyncFunction = new LuaCSFunction(LoadFromMemoryAsync)));
		L.RegFunction("LoadFromWWW", loadFromWWWFunction ?? (loadFromWWWFunction = new LuaCSFunction(LoadFromWWW)));
		L.RegFunction("unload", unloadFunction ?? (unloadFunction = new LuaCSFunction(unload)));
		L.RegFunction("relive", reliveFunction ?? (reliveFunction = new LuaCSFunction(relive)));
		L.RegFunction("laterDispose", laterDisposeFunction ?? (laterDisposeFunction = new LuaCSFunction(laterDispose)));
		L.RegFunction("checkDispose", checkDisposeFunction ?? (checkDisposeFunction = new LuaCSFunction(checkDispose)));
		L.RegFunction("Dispose", disposeFunction ?? (disposeFunction = new LuaCSFunction(Dispose)));
		L.RegFunction("disposeNow", disposeNowFunction ?? (disposeNowFunction = new LuaCSFunction(disposeNow)));
		L.RegFunction("clearResRef", clearResRefFunction ?? (clearResRefFunction = new LuaCSFunction(clearResRef)));
		L.RegFunction("checkAdd", checkAddFunction ?? (checkAddFunction = new LuaCSFunction(checkAdd)));
		L.RegFunction("New", createFunction ?? (createFunction = new LuaCSFunction(_CreateBundleGroupLoader)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		L.RegVar("pkgPath", getPkgPathFunction ?? (getPkgPathFunction = new LuaCSFunction(get_pkgPath)), setPkgPathFunction ?? (setPkgPathFunction = new LuaCSFunction(set_pkgPath)));
		L.RegVar("loadType", getLoadTypeFunction ?? (getLoadTypeFunction = new LuaCSFunction(get_loadType)), setLoadTypeFunction ?? (setLoadTypeFunction = new LuaCSFunction(set_loadType)));
		L.RegVar("dispose_total", getDisposeTotalFunction ?? (getDisposeTotalFunction = new LuaCSFunction(get_dispose_total)), setDisposeTotalFunction ?? (setDisposeTotalFunction = new LuaCSFunction(set_dispose_total)));
		L.RegVar("flag1", getFlag1Function ?? (getFlag1Function = new LuaCSFunction(get_flag1)), setFlag1Function ?? (setFlag1Function = new LuaCSFunction(set_flag1)));
		L.RegVar("flag2", getFlag2Function ?? (getFlag2Function = new LuaCSFunction(get_flag2)), setFlag2Function ?? (setFlag2Function = new LuaCSFunction(set_flag2)));
		// assetBundle gets a null setter, so Lua can read it but this binding offers no way to
		// assign it.
		L.RegVar("assetBundle", getAssetBundleFunction ?? (getAssetBundleFunction = new LuaCSFunction(get_assetBundle)), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so ahead-of-time compiled builds can call it from
	/// native Lua code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBundleGroupLoader(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments: New() pushes a fresh loader, and any argument raises a Lua
			// error.
			if (count == 0)
			{
				BundleGroupLoader obj = new BundleGroupLoader();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BundleGroupLoader.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkFlag2(IntPtr L)
	{
		try
		{
			// checkFlag2 is static, so slot 1 holds the ResTempData itself rather than a loader;
			// the bool result goes back as a Lua boolean.
			ToLua.CheckArgsCount(L, 1);
			ResTempData arg0 = (ResTempData)ToLua.CheckObject<ResTempData>(L, 1);
			bool o = BundleGroupLoader.checkFlag2(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int log(IntPtr L)
	{
		try
		{
			// Slot 1 is the receiver, so Lua calls this as loader:log() and gets the returned
			// string.
			ToLua.CheckArgsCount(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			string o = obj.log();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFromFileAsync(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so loader:LoadFromFileAsync(path) arrives as two
			// stack values; nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.LoadFromFileAsync(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFromMemoryAsync(IntPtr L)
	{
		try
		{
			// Three values are expected: the loader, a string and an UpdateVerFile, checked in
			// that order; a wrong type in any slot raises a Lua error before the load is called.
			ToLua.CheckArgsCount(L, 3);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UpdateVerFile arg1 = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 3);
			obj.LoadFromMemoryAsync(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFromWWW(IntPtr L)
	{
		try
		{
			// Expects the loader, two strings and a boolean; luaL_checkboolean rejects a
			// non-boolean value in slot 4.
			ToLua.CheckArgsCount(L, 4);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.LoadFromWWW(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unload(IntPtr L)
	{
		try
		{
			// Like relive below, this takes only the receiver and pushes nothing.
			ToLua.CheckArgsCount(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			obj.unload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int relive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			obj.relive();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int laterDispose(IntPtr L)
	{
		try
		{
			// With only the receiver, laterDispose is called with string.Empty; a second string
			// argument is passed through instead, and any other count raises a Lua error. The
			// boolean result is pushed in both cases.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
				bool o = obj.laterDispose(string.Empty);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool o = obj.laterDispose(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: BundleGroupLoader.laterDispose");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkDispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so
			// loader:checkDispose(2.7) passes 2 and -1.5 passes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.checkDispose(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatches on argument count: loader:Dispose() calls Dispose(string.Empty, true),
			// loader:Dispose(s) calls Dispose(s, true), and loader:Dispose(s, b) passes both
			// through; any other count raises a Lua error.
			if (count == 1)
			{
				BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
				bool o = obj.Dispose(string.Empty, true);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool o = obj.Dispose(arg0, true);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = obj.Dispose(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: BundleGroupLoader.Dispose");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int disposeNow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			// The number is truncated to int the same way as in checkDispose.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.disposeNow(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearResRef(IntPtr L)
	{
		try
		{
			// Takes only the receiver; clearResRef returns nothing, so no values are pushed.
			ToLua.CheckArgsCount(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			obj.clearResRef();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkAdd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			BundleGroupLoader obj = (BundleGroupLoader)ToLua.CheckObject<BundleGroupLoader>(L, 1);
			// The number is truncated to int before checkAdd receives it, and nothing is pushed
			// back.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.checkAdd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pkgPath(IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception; when slot 1
		// held nil, o stays null, reading obj.pkgPath throws, and the null o with this message
		// lets the error be reported as indexing a nil value.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			string ret = obj.pkgPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadType(IntPtr L)
	{
		object o = null;
		try
		{
			// Same nil handling as get_pkgPath; loadType is pushed as a Lua integer.
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			int ret = obj.loadType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dispose_total(IntPtr L)
	{
		object o = null;
		try
		{
			// dispose_total follows the same nil-handling pattern and is pushed as an integer.
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			int ret = obj.dispose_total;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dispose_total on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flag1(IntPtr L)
	{
		try
		{
			// flag1 is static, so the getter ignores the stack and pushes the current value
			// directly.
			LuaDLL.lua_pushboolean(L, BundleGroupLoader.flag1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flag2(IntPtr L)
	{
		try
		{
			// Like flag1, this static boolean is read without touching the receiver slot.
			LuaDLL.lua_pushboolean(L, BundleGroupLoader.flag2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetBundle(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			UnityEngine.AssetBundle ret = obj.assetBundle;
			// PushSealed is used because UnityEngine.AssetBundle is a sealed class.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetBundle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pkgPath(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			// Slot 1 is the loader and slot 2 the assigned value; CheckString raises a Lua error
			// when slot 2 does not hold an acceptable string, and pkgPath is then left unassigned.
			string arg0 = ToLua.CheckString(L, 2);
			obj.pkgPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pkgPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			// The assigned number is truncated to int, so loader.loadType = 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.loadType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dispose_total(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			BundleGroupLoader obj = (BundleGroupLoader)o;
			// The same truncation applies to dispose_total.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.dispose_total = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dispose_total on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flag1(IntPtr L)
	{
		try
		{
			// For this static setter the new value is read from slot 2 and slot 1 is ignored; a
			// non-boolean such as 0 or nil raises a Lua error rather than being converted.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			BundleGroupLoader.flag1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flag2(IntPtr L)
	{
		try
		{
			// This mirrors set_flag1 for the static flag2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			BundleGroupLoader.flag2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

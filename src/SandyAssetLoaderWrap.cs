/// <summary>
/// Exposes SandyAssetLoader to Lua scripts through the tolua binding: Register builds the class
/// table, and every other static method is a native callback that Lua invokes with a raw state
/// pointer. Each callback reads its receiver and arguments from the Lua stack, with the receiver at
/// index 1, calls the matching C# member, pushes any result and returns how many values it pushed.
/// Methods with two C# overloads are chosen by how many values are on the stack. Every callback
/// wraps its body in try and turns a C# exception into a Lua error instead of letting it cross back
/// into native code.
/// </summary>
public class SandyAssetLoaderWrap
{
	/// <summary>
	/// Builds the Lua-side class table for SandyAssetLoader. Registering RalreLinComponent as the
	/// base lets Lua scripts reach base-class members through the same object. The order of entries
	/// does not matter, but every name here is what Lua scripts call, so renaming one breaks every
	/// script that uses it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the SandyAssetLoader table and EndClass closes it, so every RegFunction
		// and RegVar call must stay between the two to land on this class.
		L.BeginClass(typeof(SandyAssetLoader), typeof(RalreLinComponent));
		L.RegFunction("setVerFile", setVerFile);
		L.RegFunction("load", load);
		L.RegFunction("startLoad", startLoad);
		L.RegFunction("stopLoad", stopLoad);
		// __load22, __load23 and __load233 are exposed under their C# names, so Lua scripts must
		// call them exactly as spelled here.
		L.RegFunction("__load22", __load22);
		L.RegFunction("__load23", __load23);
		L.RegFunction("__load233", __load233);
		L.RegFunction("Update", Update);
		L.RegFunction("getText", getText);
		L.RegFunction("getDecryptText", getDecryptText);
		L.RegFunction("loadAssetBundleComplete", loadAssetBundleComplete);
		L.RegFunction("loadAssetBundleError", loadAssetBundleError);
		L.RegFunction("laterLoad", laterLoad);
		L.RegFunction("unload", unload);
		L.RegFunction("checkCanDispose", checkCanDispose);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("disposeAndDelCache", disposeAndDelCache);
		L.RegFunction("onLoadProgressByThread", onLoadProgressByThread);
		L.RegFunction("onLoadCompleteByThread", onLoadCompleteByThread);
		L.RegFunction("onLoadErrorByThread", onLoadErrorByThread);
		L.RegFunction("laterLoad2", laterLoad2);
		// New maps to the constructor wrapper, so scripts create instances with
		// SandyAssetLoader.New() and no arguments.
		L.RegFunction("New", _CreateSandyAssetLoader);
		// __tostring is a Lua metamethod, so tostring(loader) in a script goes through
		// ToLua.op_ToString rather than through any member of this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Variables given both a getter and a setter can be read and assigned from Lua; url,
		// isLoading, assetId and resId get a null setter, so this binding offers scripts only read
		// access to them.
		L.RegVar("data", get_data, set_data);
		L.RegVar("fromImage", get_fromImage, set_fromImage);
		L.RegVar("compid", get_compid, set_compid);
		L.RegVar("isAssetLoader", get_isAssetLoader, set_isAssetLoader);
		L.RegVar("url", get_url, null);
		L.RegVar("isLoading", get_isLoading, null);
		L.RegVar("assetId", get_assetId, null);
		L.RegVar("resId", get_resId, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method through a delegate, which
	/// ahead-of-time compiled builds require; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSandyAssetLoader(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values Lua passed; New is called with a dot, so
			// SandyAssetLoader.New() leaves 0 values and succeeds, while SandyAssetLoader.New(x)
			// leaves 1 and is rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SandyAssetLoader obj = new SandyAssetLoader();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the newly pushed object, is the result of
				// the call.
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error, so a bad call shows up as a script error rather
				// than as a nil result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyAssetLoader.New");
			}
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error; an exception left
			// uncaught would have to unwind through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setVerFile(System.IntPtr L)
	{
		try
		{
			// The count includes the receiver: loader:setVerFile(v) puts the loader at index 1 and
			// v at index 2, giving 2, while loader.setVerFile(v) leaves only 1 value and fails
			// here.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// CheckObject checks the value at index 2 against UpdateVerFile, so a value of another
			// type fails with a Lua error before setVerFile runs.
			UpdateVerFile arg0 = (UpdateVerFile)LuaInterface.ToLua.CheckObject<UpdateVerFile>(L, 2);
			obj.setVerFile(arg0);
			// Returning 0 means the Lua call produces no values.
			return 0;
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
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// The ResTempData at index 2 goes straight to load; the wrapper checks only its type,
			// not its contents.
			ResTempData arg0 = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 2);
			obj.load(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int startLoad(System.IntPtr L)
	{
		try
		{
			// startLoad has two C# overloads, chosen by stack size: loader:startLoad() gives 1 and
			// calls the parameterless one, while loader:startLoad(true) gives 2 and passes the
			// flag.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
				obj.startLoad();
				return 0;
			}
			else if (count == 2)
			{
				SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
				// luaL_checkboolean requires a real Lua boolean at index 2, so a number or nil is
				// rejected instead of being coerced.
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.startLoad(arg0);
				return 0;
			}
			else
			{
				// Any other count, such as three values, matches neither overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyAssetLoader.startLoad");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int stopLoad(System.IntPtr L)
	{
		try
		{
			// stopLoad and the other receiver-only methods require exactly one value, so an extra
			// argument fails the count check instead of being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			obj.stopLoad();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int __load22(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			obj.__load22();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int __load23(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			obj.__load23();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int __load233(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			obj.__load233();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// Update runs only when Lua calls it through this binding; the wrapper itself
			// schedules nothing.
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			string o = obj.getText();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// Returning 1 after the push makes the text the value of loader:getText().
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getDecryptText(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// getDecryptText follows the same pattern as getText; only the C# member that is
			// called differs.
			string o = obj.getDecryptText();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadAssetBundleComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// loadAssetBundleComplete and loadAssetBundleError share this shape, and each needs a
			// ResLoadAssetBundle at index 2.
			ResLoadAssetBundle arg0 = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 2);
			obj.loadAssetBundleComplete(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loadAssetBundleError(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			ResLoadAssetBundle arg0 = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 2);
			obj.loadAssetBundleError(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int laterLoad(System.IntPtr L)
	{
		try
		{
			// laterLoad dispatches the same way as startLoad: one value calls laterLoad(), and two
			// values pass index 2 as a UnityEngine.Object.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
				obj.laterLoad();
				return 0;
			}
			else if (count == 2)
			{
				SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 2);
				obj.laterLoad(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SandyAssetLoader.laterLoad");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int unload(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			obj.unload();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int checkCanDispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			ResData arg0 = (ResData)LuaInterface.ToLua.CheckObject<ResData>(L, 2);
			// Unlike the void methods, this pushes the bool result as a Lua boolean and returns 1,
			// so scripts can test it directly.
			bool o = obj.checkCanDispose(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// Calling Dispose from Lua only runs the C# method; the wrapper does nothing to the
			// Lua-side reference.
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int disposeAndDelCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// disposeAndDelCache is forwarded like Dispose, with no arguments beyond the receiver.
			obj.disposeAndDelCache();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onLoadProgressByThread(System.IntPtr L)
	{
		try
		{
			// The three ByThread callbacks share one shape: the receiver, an IRequestMessage at
			// index 2 and an untyped value at index 3, three values in all.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			IRequestMessage arg0 = (IRequestMessage)LuaInterface.ToLua.CheckObject<IRequestMessage>(L, 2);
			// ToVarObject accepts any Lua value at index 3 and converts it to object without a
			// type check, so the callee must handle whatever arrives, including null for nil.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.onLoadProgressByThread(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onLoadCompleteByThread(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			IRequestMessage arg0 = (IRequestMessage)LuaInterface.ToLua.CheckObject<IRequestMessage>(L, 2);
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.onLoadCompleteByThread(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int onLoadErrorByThread(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			IRequestMessage arg0 = (IRequestMessage)LuaInterface.ToLua.CheckObject<IRequestMessage>(L, 2);
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			obj.onLoadErrorByThread(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int laterLoad2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)LuaInterface.ToLua.CheckObject<SandyAssetLoader>(L, 1);
			// laterLoad2 has only the form that takes no arguments, unlike laterLoad with its two
			// forms.
			obj.laterLoad2();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; when index 1 held nil, o
		// stays null and the error is reported as indexing a nil value.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the methods: a wrong type fails
			// the cast on the next line, and a nil receiver throws when the field is read; both
			// end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			UnityEngine.Object ret = obj.data;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Every getter and setter passes a message that names its own variable, so the Lua
			// error shows which field was used on a nil object.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fromImage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			bool ret = obj.fromImage;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fromImage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_compid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			int ret = obj.compid;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index compid on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isAssetLoader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			bool ret = obj.isAssetLoader;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAssetLoader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_url(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			string ret = obj.url;
			// url was registered with a null setter, so this getter is the binding's only access
			// to it.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLoading(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			// The pushed bool is a copy taken at read time; a script must read isLoading again to
			// see a later change.
			bool ret = obj.isLoading;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoading on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			string ret = obj.assetId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_resId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			string ret = obj.resId;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index resId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			// Setters read the new value from index 2 because Lua passes the object first and the
			// assigned value second: loader.data = tex puts the loader at 1 and tex at 2.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.data = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fromImage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			// An assignment such as loader.fromImage = 1 fails in luaL_checkboolean and never
			// reaches the field.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.fromImage = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fromImage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_compid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			// luaL_checknumber returns a double and the cast truncates toward zero, so
			// loader.compid = 3.9 stores 3 and loader.compid = -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.compid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index compid on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isAssetLoader(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyAssetLoader obj = (SandyAssetLoader)o;
			// isAssetLoader takes only a Lua boolean, the same check fromImage uses.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isAssetLoader = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAssetLoader on a nil value");
		}
	}
}

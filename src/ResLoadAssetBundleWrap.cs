/// <summary>
/// Exposes ResLoadAssetBundle to Lua through ToLua. Register binds each Lua-visible name to a
/// static callback. Each callback reads the receiver and arguments from the Lua stack, calls the
/// matching instance member, pushes any result and returns how many values it pushed. Methods with
/// more than one Lua arity choose a C# overload from the stack height, while fixed-arity methods
/// reject any other count. Ten properties can be read and written, four are read-only, and every C#
/// exception is turned into a Lua error instead of escaping into the native Lua caller.
/// </summary>
public class ResLoadAssetBundleWrap
{
	/// <summary>
	/// Builds the Lua class table for ResLoadAssetBundle on the given state. Lua code can only call
	/// New, the methods or the properties after this has run.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class with System.Object as its Lua-side base. Every RegFunction and RegVar
		// call until EndClass attaches to this class, so new members have to be added between the
		// two calls.
		L.BeginClass(typeof(ResLoadAssetBundle), typeof(System.Object), null);
		L.RegFunction("loaderComplete2", loaderComplete2);
		L.RegFunction("loaderComplete", loaderComplete);
		L.RegFunction("loaderError", loaderError);
		L.RegFunction("assetloaderComplete", assetloaderComplete);
		L.RegFunction("getFirst", getFirst);
		L.RegFunction("removeBindTargetAt", removeBindTargetAt);
		L.RegFunction("removeBindTarget", removeBindTarget);
		L.RegFunction("getBindTargetTotal", getBindTargetTotal);
		L.RegFunction("addBindTarget", addBindTarget);
		L.RegFunction("get_bindTarget_a", get_bindTarget_a);
		L.RegFunction("addResRef", addResRef);
		L.RegFunction("isInScene", isInScene);
		L.RegFunction("clearResRef", clearResRef);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("laterDispose", laterDispose);
		L.RegFunction("checkAdd", checkAdd);
		L.RegFunction("checkDispose", checkDispose);
		L.RegFunction("disposeNow", disposeNow);
		L.RegFunction("log", log);
		// Lua creates instances with ResLoadAssetBundle.New(). The name is mapped to the
		// constructor wrapper rather than to a method of the class.
		L.RegFunction("New", _CreateResLoadAssetBundle);
		// Sets the __tostring metamethod, so tostring(obj) in Lua goes through ToLua's generic
		// conversion.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback, so obj.assetData
		// reads and assignments write through to the C# member.
		L.RegVar("assetData", get_assetData, set_assetData);
		L.RegVar("masterLoad", get_masterLoad, set_masterLoad);
		L.RegVar("masterAssetLoad", get_masterAssetLoad, set_masterAssetLoad);
		L.RegVar("scene", get_scene, set_scene);
		L.RegVar("resIdNoScene", get_resIdNoScene, set_resIdNoScene);
		L.RegVar("frame", get_frame, set_frame);
		L.RegVar("startLoadTime", get_startLoadTime, set_startLoadTime);
		L.RegVar("initLoadTime", get_initLoadTime, set_initLoadTime);
		L.RegVar("isDispose", get_isDispose, set_isDispose);
		L.RegVar("dispose_total", get_dispose_total, set_dispose_total);
		// A null setter makes the field read-only from Lua; there is no C# callback that would
		// assign isCompleted, isCompleted2, isCompleted3 or mainAssets.
		L.RegVar("isCompleted", get_isCompleted, null);
		L.RegVar("isCompleted2", get_isCompleted2, null);
		L.RegVar("isCompleted3", get_isCompleted3, null);
		L.RegVar("mainAssets", get_mainAssets, null);
		// Closes the class opened by BeginClass; registrations after this point would not belong
		// to ResLoadAssetBundle.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback. Under ahead-of-time compilation
	/// such as IL2CPP, Lua can only call methods marked this way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateResLoadAssetBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless form is supported: New() builds an instance, while New(x) or
			// any other argument count raises a Lua error.
			if (count == 0)
			{
				ResLoadAssetBundle obj = new ResLoadAssetBundle();
				// Returning 1 tells Lua that one value, the new wrapped instance, is on the stack
				// as the call's result.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ResLoadAssetBundle.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts the managed exception into a Lua error, so the exception never unwinds
			// through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loaderComplete2(System.IntPtr L)
	{
		try
		{
			// The receiver counts as argument 1, so the colon call obj:loaderComplete2(temp) gives
			// exactly 2. The call obj.loaderComplete2(temp) gives 1 and is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			ResTempData temp = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 2);
			// The method is void in C#, so nothing is pushed and 0 results go back to Lua.
			obj.loaderComplete2(temp);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loaderComplete(System.IntPtr L)
	{
		try
		{
			// Same marshalling as loaderComplete2: the receiver plus one ResTempData, checked for
			// type before the call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			ResTempData temp = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 2);
			obj.loaderComplete(temp);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int loaderError(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// Argument 2 must be a real Lua boolean. A number or nil there raises an argument
			// error before loaderError runs.
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.loaderError(flag);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int assetloaderComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The asset must be a wrapped UnityEngine.Object or a subclass of it; other userdata
			// fail the check.
			UnityEngine.Object asset = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.assetloaderComplete(asset);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getFirst(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The IResManage result is pushed as a generic object, so Lua receives whatever
			// concrete wrapped type it has.
			IResManage o = obj.getFirst();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeBindTargetAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The Lua number is read as a double and truncated toward zero by the cast: 2.9
			// becomes index 2 and -0.5 becomes 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.removeBindTargetAt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int removeBindTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The target to remove is matched as an IResManage reference; the argument must carry
			// a wrapped object implementing that interface.
			IResManage arg0 = (IResManage)LuaInterface.ToLua.CheckObject<IResManage>(L, 2);
			obj.removeBindTarget(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getBindTargetTotal(System.IntPtr L)
	{
		try
		{
			// The C# overload is chosen by the number of values on the stack, because Lua itself
			// has no overloading.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// With only the receiver present, the parameterless getBindTargetTotal() is
				// called.
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				int o = obj.getBindTargetTotal();
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				// With one extra argument, the IResManage overload is used;
				// obj:getBindTargetTotal(t) ends up here.
				IResManage arg0 = (IResManage)LuaInterface.ToLua.CheckObject<IResManage>(L, 2);
				int o = obj.getBindTargetTotal(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Any count other than 1 or 2, including a call with no receiver, raises a Lua
				// error that names the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResLoadAssetBundle.getBindTargetTotal");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addBindTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The bind target must be a wrapped IResManage; the check happens before addBindTarget
			// is called.
			IResManage arg0 = (IResManage)LuaInterface.ToLua.CheckObject<IResManage>(L, 2);
			obj.addBindTarget(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bindTarget_a(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			System.Collections.Generic.List<IResManage> o = obj.get_bindTarget_a();
			// The list is pushed with PushSealed, typed as List<IResManage>, so Lua gets a wrapped
			// reference to the List<IResManage> returned by get_bindTarget_a.
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<IResManage>>(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addResRef(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// Takes a ResTempData, the same argument type as the two loader-complete callbacks.
			ResTempData arg0 = (ResTempData)LuaInterface.ToLua.CheckObject<ResTempData>(L, 2);
			obj.addResRef(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isInScene(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// Argument 2 must be a Lua string or a value CheckString accepts; the bool result is
			// pushed as a Lua boolean.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.isInScene(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int clearResRef(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// No arguments besides the receiver and no result, so only CheckArgsCount(L, 1) guards
			// the call.
			obj.clearResRef();
			return 0;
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
			// Three Lua arities map onto one C# method with a string and a bool. Missing arguments
			// are filled with fixed defaults instead of C# optional parameters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				// obj:Dispose() becomes Dispose(string.Empty, true).
				bool o = obj.Dispose(string.Empty, true);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// obj:Dispose("k") becomes Dispose("k", true); only the flag falls back to its
				// default.
				bool o = obj.Dispose(arg0, true);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// obj:Dispose("k", false) passes both values through unchanged.
				bool o = obj.Dispose(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// More than three values, or none at all, end here with a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResLoadAssetBundle.Dispose");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int laterDispose(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				// obj:laterDispose() passes string.Empty as the key; obj:laterDispose("k") passes
				// "k".
				bool o = obj.laterDispose(string.Empty);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
				string key = LuaInterface.ToLua.CheckString(L, 2);
				bool o = obj.laterDispose(key);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// laterDispose accepts only 1 or 2 stack values; anything else is reported as
				// invalid arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResLoadAssetBundle.laterDispose");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int checkAdd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The time value is truncated to int like every numeric argument here, so 16.7 arrives
			// as 16.
			int time = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.checkAdd(time);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int checkDispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			int time = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Unlike checkAdd, checkDispose returns a bool, which is pushed so Lua can branch on
			// it.
			bool o = obj.checkDispose(time);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int disposeNow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The delay is truncated toward zero before disposeNow sees it, so 0.9 arrives as 0.
			int delay = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.disposeNow(delay);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int log(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)LuaInterface.ToLua.CheckObject<ResLoadAssetBundle>(L, 1);
			// The string from log is pushed with lua_pushstring, so Lua receives it as a plain Lua
			// string.
			string o = obj.log();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetData(System.IntPtr L)
	{
		// Declared outside the try so the catch block can pass the resolved receiver to
		// toluaL_exception along with the error.
		object o = null;

		try
		{
			// Property getters skip the argument-count check and read the receiver with ToObject.
			// A receiver of the wrong type fails at the cast below and is caught.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			ResData ret = obj.assetData;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names the property for the case where the receiver is nil, as in
			// x.assetData with x == nil.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_masterLoad(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			IResManage ret = obj.masterLoad;
			// IResManage is an interface type, so the value is pushed as a generic object instead
			// of a fixed type.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index masterLoad on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_masterAssetLoad(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			IResManage ret = obj.masterAssetLoad;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index masterAssetLoad on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			string ret = obj.scene;
			// The scene name goes back as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_resIdNoScene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			string ret = obj.resIdNoScene;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index resIdNoScene on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_frame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int ret = obj.frame;
			// int values are pushed as Lua integers, so Lua reads back whole numbers with no
			// fraction.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frame on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_startLoadTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int ret = obj.startLoadTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startLoadTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_initLoadTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int ret = obj.initLoadTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index initLoadTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			bool ret = obj.isDispose;
			// The dispose flag is pushed as a Lua boolean; Lua can also change it through
			// set_isDispose.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDispose on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dispose_total(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int ret = obj.dispose_total;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dispose_total on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCompleted(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// Read-only from Lua: Register passes null as the setter for this property.
			bool ret = obj.isCompleted;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCompleted on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCompleted2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			bool ret = obj.isCompleted2;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCompleted2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCompleted3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			bool ret = obj.isCompleted3;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCompleted3 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainAssets(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			UnityEngine.Object ret = obj.mainAssets;
			// ToLua.Push is used for UnityEngine.Object instead of PushObject, so the value takes
			// ToLua's Unity object path.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainAssets on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_assetData(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters read the receiver from index 1 and the new value from index 2, the order Lua
			// uses for field assignment.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// The new value must be a wrapped ResData; a value of another type fails here and the
			// field keeps its old value.
			ResData arg0 = (ResData)LuaInterface.ToLua.CheckObject<ResData>(L, 2);
			obj.assetData = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index assetData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_masterLoad(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// Same rule for both loader references: only a wrapped object implementing IResManage
			// is accepted.
			IResManage arg0 = (IResManage)LuaInterface.ToLua.CheckObject<IResManage>(L, 2);
			obj.masterLoad = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index masterLoad on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_masterAssetLoad(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			IResManage arg0 = (IResManage)LuaInterface.ToLua.CheckObject<IResManage>(L, 2);
			obj.masterAssetLoad = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index masterAssetLoad on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// The new scene name must be a string that CheckString accepts.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.scene = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_resIdNoScene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.resIdNoScene = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index resIdNoScene on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_frame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// Assigning 30.8 stores 30, because the double is truncated toward zero before it
			// reaches the int field.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.frame = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frame on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_startLoadTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startLoadTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startLoadTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_initLoadTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.initLoadTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index initLoadTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isDispose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// Only a real Lua boolean is accepted; obj.isDispose = 1 raises an error instead of
			// counting as true.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isDispose = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDispose on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dispose_total(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ResLoadAssetBundle obj = (ResLoadAssetBundle)o;
			// dispose_total is writable from Lua and truncated like the other int fields, so 3.5
			// becomes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.dispose_total = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dispose_total on a nil value");
		}
	}
}

/*
 * Exposes LoginSuccVO to Lua scripts through tolua: Register declares the class, a constructor
 * called New, a tostring metamethod and fifteen string fields, each tied to a static getter and
 * setter. Lua invokes these static callbacks with their arguments on the Lua stack. Each callback
 * reads its receiver from stack slot 1, touches one field or builds an object, pushes any result
 * and returns how many values it pushed. Every callback catches managed exceptions and converts
 * them into Lua errors. Register has to run before any script uses LoginSuccVO.
 */
using LuaInterface;

public class LoginSuccVOWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table with System.Object as its base; every registration
		// below attaches to that open class, so these calls must stay between BeginClass and
		// EndClass.
		L.BeginClass(typeof(LoginSuccVO), typeof(System.Object));
		// Lua builds instances by calling LoginSuccVO.New(...), which is dispatched to
		// _CreateLoginSuccVO.
		L.RegFunction("New", _CreateLoginSuccVO);
		// With this metamethod, Lua's tostring() on an instance uses tolua's generic op_ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a script-facing field name with a getter and a setter, so reading
		// obj.appCode runs get_appCode and assigning obj.appCode = v runs set_appCode; the string
		// here is the name scripts must use.
		L.RegVar("appCode", get_appCode, set_appCode);
		L.RegVar("appKey", get_appKey, set_appKey);
		L.RegVar("channelCode", get_channelCode, set_channelCode);
		L.RegVar("serverVersion", get_serverVersion, set_serverVersion);
		L.RegVar("adCode", get_adCode, set_adCode);
		L.RegVar("userId", get_userId, set_userId);
		L.RegVar("token", get_token, set_token);
		L.RegVar("channelUid", get_channelUid, set_channelUid);
		L.RegVar("channelPPort", get_channelPPort, set_channelPPort);
		L.RegVar("uuId", get_uuId, set_uuId);
		L.RegVar("sdkToken", get_sdkToken, set_sdkToken);
		L.RegVar("sdkUid", get_sdkUid, set_sdkUid);
		L.RegVar("serverId", get_serverId, set_serverId);
		L.RegVar("lastSeverId", get_lastSeverId, set_lastSeverId);
		L.RegVar("lastSeverName", get_lastSeverName, set_lastSeverName);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, so ahead-of-time compiled builds can
	/// hand it to the Lua runtime as a LuaCSFunction; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLoginSuccVO(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments Lua passed. New accepts exactly twelve,
			// so LoginSuccVO.New(a, b) gives a count of 2 and falls through to the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 12)
			{
				// Stack slots are 1-based: slot 1 becomes arg0 and slot 12 becomes arg11, and the
				// values reach the constructor in that same order. CheckString reports a value it
				// cannot accept as a string as an argument error.
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				System.String arg5 = ToLua.CheckString(L, 6);
				System.String arg6 = ToLua.CheckString(L, 7);
				System.String arg7 = ToLua.CheckString(L, 8);
				System.String arg8 = ToLua.CheckString(L, 9);
				System.String arg9 = ToLua.CheckString(L, 10);
				System.String arg10 = ToLua.CheckString(L, 11);
				System.String arg11 = ToLua.CheckString(L, 12);
				LoginSuccVO obj = new LoginSuccVO(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11);
				// PushObject places the new instance on the stack. Returning 1 tells Lua that one
				// result is waiting there.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message; its return value is passed back
				// only to satisfy the int signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LoginSuccVO.New");
			}
		}
		catch (System.Exception e)
		{
            // Any managed exception from the argument checks or the constructor becomes a Lua
            // error here, so it surfaces in the calling script.
            return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appCode(System.IntPtr L)
	{
		// o is declared outside the try so the catch can see whether a receiver was obtained; it
		// stays null if ToObject yields nothing.
		object o = null;

		try
		{
			// For a field read, Lua passes the instance in slot 1. If a script indexes a nil
			// value, o is null and the cast below succeeds on null. Reading obj.appCode then
			// throws NullReferenceException, and the catch reports it with the nil-value message.
			o = ToLua.ToObject(L, 1);
			// A non-null receiver of another type makes this cast throw InvalidCastException,
			// which the same catch handles.
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.appCode;
			// The string is pushed as the single return value, which matches the return of 1.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            // Passing o lets the error helper tell a nil receiver apart from other failures. The
            // message names the field, so the script error points at appCode.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index appCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Every getter from here on follows the get_appCode sequence and differs only in the
			// field it reads. Keeping them identical keeps error reporting consistent across all
			// fifteen fields.
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.appKey;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index appKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_channelCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.channelCode;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_serverVersion(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.serverVersion;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_adCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.adCode;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index adCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_userId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.userId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index userId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_token(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.token;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index token on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_channelUid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.channelUid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelUid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_channelPPort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.channelPPort;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelPPort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uuId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.uuId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index uuId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sdkToken(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.sdkToken;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdkToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_sdkUid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			// Values are not cached on the Lua side: each Lua access calls into C# and pushes the
			// field's current value, so a change made from C# shows up on the next Lua read.
			System.String ret = obj.sdkUid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdkUid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_serverId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.serverId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lastSeverId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.lastSeverId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastSeverId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lastSeverName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String ret = obj.lastSeverName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
            // This is the last getter; the setters below use the same receiver and error handling,
            // plus a second stack slot for the value.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastSeverName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appCode(System.IntPtr L)
	{
		// A setter receives the instance in slot 1 and the new value in slot 2, which is how Lua
		// passes obj.appCode = v to a field setter.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			// The value is checked before the assignment, so a rejected value leaves the field
			// unchanged.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.appCode = arg0;
			// Returning 0 tells Lua nothing was pushed, because an assignment produces no result.
			return 0;
		}
		catch (System.Exception e)
		{
            // A nil receiver fails at the field assignment while o is still null, which yields the
            // nil-value message. A bad value in slot 2 fails in CheckString after o is already
            // set, so the helper reports it as an ordinary error instead.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index appCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appKey(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			// As in set_appCode, the value comes from slot 2 and is written only after the check
			// succeeds.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.appKey = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index appKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_channelCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.channelCode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_serverVersion(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.serverVersion = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_adCode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.adCode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index adCode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_userId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.userId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index userId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_token(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.token = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index token on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_channelUid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.channelUid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelUid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_channelPPort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			// Each setter writes one field and does not touch any other field, so setting one
			// value from Lua never resets the rest.
			obj.channelPPort = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index channelPPort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uuId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.uuId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index uuId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sdkToken(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.sdkToken = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdkToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_sdkUid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.sdkUid = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdkUid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_serverId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.serverId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lastSeverId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.lastSeverId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastSeverId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lastSeverName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginSuccVO obj = (LoginSuccVO)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			// Like every setter here, this assignment is the final step before returning 0, so
			// nothing is left on the stack for Lua.
			obj.lastSeverName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastSeverName on a nil value");
		}
	}
}

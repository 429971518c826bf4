/// <summary>
/// Exposes the SandyEvent class to a Lua state so scripts can construct events, call two of its
/// methods, build EventCallback delegates and read or write its fields. Register opens a class
/// table, attaches each callback under a Lua-side name, and closes the table. Each callback follows
/// the Lua C-function convention: it reads arguments from the stack of L and returns how many
/// values it pushed. Instance accessors take the SandyEvent from stack slot 1 and, for setters, the
/// new value from slot 2. flag1, flag2, flag3 and max_total are static on SandyEvent, so their
/// accessors never read a receiver. Exceptions are caught inside each callback and turned into Lua
/// errors through toluaL_exception rather than unwinding through native Lua frames.
/// </summary>
public class SandyEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table for SandyEvent with System.Object as its base. Every
		// RegFunction and RegVar after it attaches to that table until EndClass closes it, so new
		// members must be registered between those two calls.
		L.BeginClass(typeof(SandyEvent), typeof(System.Object));
		// Lua calls this as ev:Execute(other), which puts the receiver in slot 1 and the argument
		// in slot 2.
		L.RegFunction("Execute", Execute);
		L.RegFunction("getCurrEvent", getCurrEvent);
		// The Lua-side constructor is named New, so scripts write SandyEvent.New(...), which
		// reaches _CreateSandyEvent.
		L.RegFunction("New", _CreateSandyEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with a setter: reading obj.mCachedCallback in Lua runs the getter,
		// and assigning to it runs the setter.
		L.RegVar("mCachedCallback", get_mCachedCallback, set_mCachedCallback);
		L.RegVar("mCachedCallbackProxyId", get_mCachedCallbackProxyId, set_mCachedCallbackProxyId);
		L.RegVar("index", get_index, set_index);
		L.RegVar("time", get_time, set_time);
		L.RegVar("name", get_name, set_name);
		L.RegVar("data", get_data, set_data);
		L.RegVar("data2", get_data2, set_data2);
		L.RegVar("data3", get_data3, set_data3);
		L.RegVar("data4", get_data4, set_data4);
		L.RegVar("data5", get_data5, set_data5);
		L.RegVar("data6", get_data6, set_data6);
		L.RegVar("data7", get_data7, set_data7);
		L.RegVar("data8", get_data8, set_data8);
		L.RegVar("target", get_target, set_target);
		L.RegVar("parent", get_parent, set_parent);
		L.RegVar("sign", get_sign, set_sign);
		L.RegVar("target2", get_target2, set_target2);
		// flag1, max_total, flag3 and flag2 are static fields. Their accessors read and write
		// SandyEvent directly and ignore any instance passed in slot 1.
		L.RegVar("flag1", get_flag1, set_flag1);
		L.RegVar("max_total", get_max_total, set_max_total);
		L.RegVar("flag3", get_flag3, set_flag3);
		L.RegVar("flag2", get_flag2, set_flag2);
		// Lets scripts wrap a Lua function as a SandyEvent.EventCallback delegate, for example to
		// assign to mCachedCallback through its setter.
		L.RegFunction("EventCallback", SandyEvent_EventCallback);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a LuaCSFunction callback invoked from native Lua code, which is how
	/// every method registered above is reached.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSandyEvent(System.IntPtr L)
	{
		try
		{
			// The number of stack values selects the constructor overload. For example,
			// SandyEvent.New("hit", t) gives count 2, so SandyEvent(a1, a2) runs with t as the
			// second argument.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Slot 1 must be a string in every overload; CheckString raises a Lua argument
				// error for other types.
				System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
				SandyEvent obj = new SandyEvent(a1);
				// The new object is pushed, and returning 1 tells Lua that one result is on the
				// stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
				// ToVarObject converts whatever Lua value sits in slot 2 without a type check, so
				// any value reaches the constructor as a plain object.
				System.Object a2 = LuaInterface.ToLua.ToVarObject(L, 2);
				SandyEvent obj = new SandyEvent(a1, a2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				System.String a1 = LuaInterface.ToLua.CheckString(L, 1);
				System.Object a2 = LuaInterface.ToLua.ToVarObject(L, 2);
				// The third slot is converted the same way as the second, so both extra
				// constructor arguments accept any Lua value.
				System.Object a3 = LuaInterface.ToLua.ToVarObject(L, 3);
				SandyEvent obj = new SandyEvent(a1, a2, a3);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			// Reached for any count other than 1, 2 or 3, including zero arguments or four or
			// more.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyEvent.New");
		}
		catch (System.Exception e)
		{
			// Catches exceptions from the argument checks or from the SandyEvent constructor and
			// reports them as a Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Execute(System.IntPtr L)
	{
		try
		{
			// Requires exactly two stack values: the receiver and the event passed to Execute. One
			// or three values raise an error before anything runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyEvent obj = (SandyEvent)LuaInterface.ToLua.CheckObject<SandyEvent>(L, 1);
			// The argument must also be a SandyEvent; CheckObject raises an error for any other
			// type.
			SandyEvent a1 = (SandyEvent)LuaInterface.ToLua.CheckObject<SandyEvent>(L, 2);
			obj.Execute(a1);
			// Execute returns nothing to Lua, so zero results are reported.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getCurrEvent(System.IntPtr L)
	{
		try
		{
			// getCurrEvent is static, so only the integer argument is on the stack and no receiver
			// is expected.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber returns a double, and the cast to Int32 truncates toward zero, so
			// 2.9 becomes 2 and -2.9 becomes -2.
			System.Int32 a1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			SandyEvent o = SandyEvent.getCurrEvent(a1);
			// Whatever getCurrEvent returns is pushed as the single result.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mCachedCallback(System.IntPtr L)
	{
		// o is declared before the try so the catch can pass the receiver, or null if it was never
		// read, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type. A non-SandyEvent in slot 1 makes the cast on the
			// next line throw, and a nil gives a null obj whose field read then throws. Both cases
			// end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			SandyEvent.EventCallback ret = obj.mCachedCallback;
			// The delegate is pushed with ToLua.Push, so Lua receives the delegate value stored in
			// the field.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCachedCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mCachedCallbackProxyId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Int32 ret = obj.mCachedCallbackProxyId;
			// The proxy id is an Int32, so it is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCachedCallbackProxyId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Int32 ret = obj.index;
			// index is pushed as a Lua integer, just like the proxy id.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index index on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Int64 ret = obj.time;
			// time is an Int64, which a double cannot hold exactly above 2^53, so it is pushed
			// through tolua_pushint64 rather than as a plain number.
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.String ret = obj.name;
			// name is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data;
			// data is pushed with the generic Push, which chooses the Lua representation from the
			// runtime type of the stored object.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// data2 through data8, target, parent and target2 are all plain object fields and are
			// read the same way as data.
			System.Object ret = obj.data2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data3;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data3 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data4;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data4 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data5;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data5 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data6(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data6;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data6 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data7(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data7;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data7 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data8(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.data8;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data8 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// target is read the same way as data and pushed with the generic Push.
			System.Object ret = obj.target;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// parent is an object field as well, so Lua gets back whatever value was last stored
			// in it.
			System.Object ret = obj.parent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.String ret = obj.sign;
			// sign is a string field and is pushed as a Lua string, just like name.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object ret = obj.target2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag1(System.IntPtr L)
	{
		try
		{
			// No receiver is read, so the catch uses the plain form of toluaL_exception without
			// the nil-index message.
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyEvent.flag1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_max_total(System.IntPtr L)
	{
		try
		{
			// max_total is an Int32 and is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyEvent.max_total);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag3(System.IntPtr L)
	{
		try
		{
			// flag3 is static like flag1, so no receiver is read.
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyEvent.flag3);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag2(System.IntPtr L)
	{
		try
		{
			// flag2 is handled the same way as flag1 and flag3.
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyEvent.flag2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mCachedCallback(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// CheckDelegate requires slot 2 to hold something convertible to
			// SandyEvent.EventCallback and raises an error otherwise.
			SandyEvent.EventCallback arg0 = (SandyEvent.EventCallback)LuaInterface.ToLua.CheckDelegate<SandyEvent.EventCallback>(L, 2);
			// The delegate replaces any callback already stored in the field.
			obj.mCachedCallback = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCachedCallback on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mCachedCallbackProxyId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// The value is truncated toward zero by the cast, so assigning 7.6 stores 7.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.mCachedCallbackProxyId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mCachedCallbackProxyId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// index gets the same double-to-Int32 truncation as the proxy id setter.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index index on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// tolua_checkint64 reads slot 2 as a full 64-bit value, so large times keep their
			// exact value.
			System.Int64 arg0 = (System.Int64)LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.time = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// A non-string in slot 2 is rejected by CheckString, and the field keeps its old
			// value.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// ToVarObject accepts any Lua value, so data can hold numbers, strings, tables or
			// wrapped objects alike.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// Each object-field setter takes slot 2 through ToVarObject without a type check, in
			// the same way as set_data.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data3 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data4 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data4 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data5(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data5 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data5 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data6(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data6 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data6 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data7(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data7 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data7 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data8(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.data8 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index data8 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// target takes any value, like the data fields.
			obj.target = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// parent takes any Lua value, which is converted by ToVarObject.
			obj.parent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			// sign requires a string, like name, and a wrong type raises an error before the field
			// changes.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.sign = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyEvent obj = (SandyEvent)o;
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// target2 is assigned from any Lua value, in the same way as target.
			obj.target2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index target2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag1(System.IntPtr L)
	{
		try
		{
			// Slot 1 is not read; the new value comes from slot 2, and luaL_checkboolean rejects
			// non-boolean values.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyEvent.flag1 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_max_total(System.IntPtr L)
	{
		try
		{
			// The cast truncates toward zero, so assigning 10.9 to max_total stores 10.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyEvent.max_total = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag3(System.IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// Sets the static flag3 from slot 2, in the same way as set_flag1.
			SandyEvent.flag3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag2(System.IntPtr L)
	{
		try
		{
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// Sets the static flag2 from slot 2, in the same way as flag1 and flag3.
			SandyEvent.flag2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SandyEvent_EventCallback(System.IntPtr L)
	{
		try
		{
			// Slot 1 must hold a Lua function in every case, so a call with no arguments fails in
			// CheckLuaFunction before the branch is reached.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With only the function, the delegate calls it directly. With two or more values,
			// slot 2 must be a table, which is passed to the delegate factory along with the
			// function, for example EventCallback(f, obj).
			if (count == 1)
			{
				System.Delegate ret = LuaInterface.DelegateTraits<SandyEvent.EventCallback>.Create(func);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable obj = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate ret = LuaInterface.DelegateTraits<SandyEvent.EventCallback>.Create(func, obj);
				LuaInterface.ToLua.Push(L, ret);
			}
			// Both branches push exactly one delegate, so one result is returned.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

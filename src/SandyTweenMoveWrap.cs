/// <summary>
/// Exposes SandyTweenMove to Lua through tolua as a subclass of SandyTweenBase. Lua gets a
/// two-argument constructor, five forwarding methods and five read-write fields: two booleans, two
/// ints and a Vector3. Method wrappers check the argument count and the receiver type. Property
/// accessors take the receiver through ToObject without a type check and rely on the catch to
/// report bad receivers. Each callback returns the number of values it pushed, and every C#
/// exception becomes a Lua error through toluaL_exception.
/// </summary>
public class SandyTweenMoveWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// With SandyTweenBase as the base, Lua lookups can reach base members that are not
		// registered below.
		L.BeginClass(typeof(SandyTweenMove), typeof(SandyTweenBase), null);
		L.RegFunction("setUnscaledTime", setUnscaledTime);
		L.RegFunction("play", play);
		L.RegFunction("stop", stop);
		L.RegFunction("pause", pause);
		L.RegFunction("resume", resume);
		L.RegFunction("New", _CreateSandyTweenMove);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua reads and assigns these as plain
		// fields, for example t.offsetX = 5.
		L.RegVar("fromAnchor", get_fromAnchor, set_fromAnchor);
		L.RegVar("offsetX", get_offsetX, set_offsetX);
		L.RegVar("offsetY", get_offsetY, set_offsetY);
		L.RegVar("worldSpace", get_worldSpace, set_worldSpace);
		L.RegVar("cacheCompPos", get_cacheCompPos, set_cacheCompPos);
		L.EndClass();
	}

	/// <summary>
	/// Exactly a GameObject and a number, the number narrowed from double to float. It pushes the
	/// new SandyTweenMove and returns 1; any other count raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int _CreateSandyTweenMove(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				SandyTweenMove obj = new SandyTweenMove(arg0,arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyTweenMove.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The wrapper enforces no order between setUnscaledTime and play; it only checks for a lone
	/// SandyTweenMove receiver and forwards the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int setUnscaledTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenMove obj = (SandyTweenMove)LuaInterface.ToLua.CheckObject<SandyTweenMove>(L, 1);
			obj.setUnscaledTime();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// play, stop, pause and resume follow one pattern: one argument, type-checked by CheckObject,
	/// and no return values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenMove obj = (SandyTweenMove)LuaInterface.ToLua.CheckObject<SandyTweenMove>(L, 1);
			obj.play();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenMove obj = (SandyTweenMove)LuaInterface.ToLua.CheckObject<SandyTweenMove>(L, 1);
			obj.stop();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenMove obj = (SandyTweenMove)LuaInterface.ToLua.CheckObject<SandyTweenMove>(L, 1);
			obj.pause();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int resume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenMove obj = (SandyTweenMove)LuaInterface.ToLua.CheckObject<SandyTweenMove>(L, 1);
			obj.resume();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The getters share one pattern: ToObject without a type check, a cast, a field read and one
	/// pushed value. A receiver of the wrong type throws at the cast, and a nil one throws at the
	/// read; the catch passes o and the field's nil-index message to toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_fromAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			bool ret = obj.fromAnchor;
			// The value is pushed as a Lua boolean, so Lua sees true or false rather than a
			// number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAnchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			int ret = obj.offsetX;
			// The int is pushed with lua_pushinteger, so a whole number comes back; after offsetX
			// = 10.8 this returns 10.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			int ret = obj.offsetY;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_worldSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			bool ret = obj.worldSpace;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_cacheCompPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			// Vector3 is a struct, so Lua gets a copy. Editing its fields in Lua does not move
			// cacheCompPos until it is assigned back through set_cacheCompPos.
			UnityEngine.Vector3 ret = obj.cacheCompPos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheCompPos on a nil value");
		}
	}

	/// <summary>
	/// The setters take the object at index 1 and the new value at index 2, read with a
	/// type-specific call. A failure anywhere in the try is reported with the same nil-index
	/// message as the getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_fromAnchor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.fromAnchor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAnchor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			// The cast from double truncates toward zero: offsetX = 10.8 stores 10, and -10.8
			// stores -10. Numbers outside the int range give an unspecified result.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetX = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			// Same truncation as offsetX: 3.5 is stored as 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetY = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_worldSpace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.worldSpace = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index worldSpace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_cacheCompPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenMove obj = (SandyTweenMove)o;
			// ToVector3 converts the Lua value at index 2 into a struct, which is stored by value.
			// Later edits to the Lua-side value do not reach cacheCompPos.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.cacheCompPos = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheCompPos on a nil value");
		}
	}
}

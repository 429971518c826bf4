/// <summary>
/// Exposes SandyTweenBezier2D to Lua through tolua. Register declares it as a subclass of
/// SandyTweenBase and binds four control methods, a constructor, string conversion and the ctrlPos
/// property. Each callback reads its arguments from the Lua stack by index, calls the matching C#
/// member and returns how many values it pushed. A C# exception never leaves a callback: the catch
/// hands it to toluaL_exception, which turns it into a Lua error.
/// </summary>
public class SandyTweenBezier2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming SandyTweenBase as the base lets Lua reach inherited members that are not
		// registered here; every registration up to EndClass belongs to this class.
		L.BeginClass(typeof(SandyTweenBezier2D), typeof(SandyTweenBase), null);
		L.RegFunction("play", play);
		L.RegFunction("stop", stop);
		L.RegFunction("pause", pause);
		L.RegFunction("resume", resume);
		L.RegFunction("New", _CreateSandyTweenBezier2D);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("ctrlPos", get_ctrlPos, set_ctrlPos);
		L.EndClass();
	}

	/// <summary>
	/// Accepts exactly two Lua arguments, a GameObject and a number narrowed from double to float.
	/// It pushes the new tween and returns 1. Any other count raises a Lua error instead of trying
	/// another overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int _CreateSandyTweenBezier2D(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				SandyTweenBezier2D obj = new SandyTweenBezier2D(arg0,arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyTweenBezier2D.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The four control wrappers share this shape: exactly one argument, the receiver, which
	/// CheckObject validates as SandyTweenBezier2D before the call. They return 0, so Lua gets no
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenBezier2D obj = (SandyTweenBezier2D)LuaInterface.ToLua.CheckObject<SandyTweenBezier2D>(L, 1);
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
			SandyTweenBezier2D obj = (SandyTweenBezier2D)LuaInterface.ToLua.CheckObject<SandyTweenBezier2D>(L, 1);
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
			SandyTweenBezier2D obj = (SandyTweenBezier2D)LuaInterface.ToLua.CheckObject<SandyTweenBezier2D>(L, 1);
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
			SandyTweenBezier2D obj = (SandyTweenBezier2D)LuaInterface.ToLua.CheckObject<SandyTweenBezier2D>(L, 1);
			obj.resume();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToObject does no type check. A receiver of the wrong type fails at the cast, and a nil one
	/// fails when ctrlPos is read; both land in the catch, which passes o and the nil-index message
	/// to toluaL_exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int get_ctrlPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenBezier2D obj = (SandyTweenBezier2D)o;
			// Vector3 is a struct, so Lua receives a copy. Changing its fields in Lua leaves
			// ctrlPos unchanged until the value is assigned back through set_ctrlPos.
			UnityEngine.Vector3 ret = obj.ctrlPos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ctrlPos on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int set_ctrlPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SandyTweenBezier2D obj = (SandyTweenBezier2D)o;
			// Index 1 holds the object and index 2 the value, as in obj.ctrlPos = v written in
			// Lua.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.ctrlPos = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ctrlPos on a nil value");
		}
	}
}

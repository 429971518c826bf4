/// <summary>
/// Exposes SandyTweenFillAmount to Lua through tolua, registered as a subclass of SandyTweenBase
/// with a two-argument constructor and four methods. Each callback checks the argument count and
/// the receiver's type, forwards the call and pushes nothing back, except New, which pushes the new
/// object. Any C# exception is caught and rethrown as a Lua error by toluaL_exception.
/// </summary>
public class SandyTweenFillAmountWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SandyTweenFillAmount), typeof(SandyTweenBase), null);
		L.RegFunction("play", play);
		L.RegFunction("setUnscaledTime", setUnscaledTime);
		L.RegFunction("setPassTime", setPassTime);
		L.RegFunction("stop", stop);
		L.RegFunction("New", _CreateSandyTweenFillAmount);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Same contract as the other tween constructors: exactly a GameObject and a number. The number
	/// is cast from double to float, and any other argument count raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int _CreateSandyTweenFillAmount(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				SandyTweenFillAmount obj = new SandyTweenFillAmount(arg0,arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyTweenFillAmount.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenFillAmount obj = (SandyTweenFillAmount)LuaInterface.ToLua.CheckObject<SandyTweenFillAmount>(L, 1);
			obj.play();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int setUnscaledTime(System.IntPtr L)
	{
		try
		{
			// Takes only the receiver; a call with an extra argument fails CheckArgsCount before
			// setUnscaledTime runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenFillAmount obj = (SandyTweenFillAmount)LuaInterface.ToLua.CheckObject<SandyTweenFillAmount>(L, 1);
			obj.setUnscaledTime();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The only wrapper here that takes a value: the receiver at index 1 plus one number at index
	/// 2, two arguments in all.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int setPassTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SandyTweenFillAmount obj = (SandyTweenFillAmount)LuaInterface.ToLua.CheckObject<SandyTweenFillAmount>(L, 1);
			// The Lua double is cast to int, which truncates toward zero: 2.9 becomes 2 and -2.9
			// becomes -2. Values outside the int range give an unspecified result.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setPassTime(arg0);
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
			SandyTweenFillAmount obj = (SandyTweenFillAmount)LuaInterface.ToLua.CheckObject<SandyTweenFillAmount>(L, 1);
			obj.stop();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

/// <summary>
/// Exposes SandyTweenHeight to Lua through tolua as a subclass of SandyTweenBase, with only New,
/// play, stop and string conversion. New builds the tween from a GameObject and a number. The other
/// two callbacks validate the receiver and forward the call, and C# exceptions become Lua errors.
/// </summary>
public class SandyTweenHeightWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SandyTweenHeight), typeof(SandyTweenBase), null);
		L.RegFunction("play", play);
		L.RegFunction("stop", stop);
		L.RegFunction("New", _CreateSandyTweenHeight);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Requires exactly two arguments, a GameObject and a number cast from double to float. It
	/// pushes one object, and any other count raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int _CreateSandyTweenHeight(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				SandyTweenHeight obj = new SandyTweenHeight(arg0,arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyTweenHeight.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one argument, checked to be a SandyTweenHeight; returns 0 because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute( typeof(LuaInterface.LuaCSFunction) )]
	private static int play(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SandyTweenHeight obj = (SandyTweenHeight)LuaInterface.ToLua.CheckObject<SandyTweenHeight>(L, 1);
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
			SandyTweenHeight obj = (SandyTweenHeight)LuaInterface.ToLua.CheckObject<SandyTweenHeight>(L, 1);
			obj.stop();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

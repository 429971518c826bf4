/*
 * Exposes UnityEngine.UI.Slider.Direction to Lua scripts. Register must run on a LuaState before
 * scripts use the enum. It opens an enum table, adds one read-only field per member plus an
 * IntToEnum function, then installs CheckType and Push into the generic TypeTraits and StackTraits
 * hooks so other bound code can check and push this enum. Each callback pushes its result onto the
 * Lua stack and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Slider_DirectionWrap
{
	/// <summary>
	/// Cached delegates, created on the first Register call and reused by later calls instead of
	/// allocating new ones.
	/// </summary>
	private static LuaCSFunction leftToRightGetter;
	private static LuaCSFunction rightToLeftGetter;
	private static LuaCSFunction bottomToTopGetter;
	private static LuaCSFunction topToBottomGetter;
	private static LuaCSFunction intToEnumFunction;
	private static Func<IntPtr, int, bool> checkTypeFunc;

	private static Action<IntPtr, UnityEngine.UI.Slider.Direction> pushAction;
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Slider.Direction));
		// The null setter leaves each member read-only from Lua.
		L.RegVar("LeftToRight", leftToRightGetter ?? (leftToRightGetter = get_LeftToRight), null);
		L.RegVar("RightToLeft", rightToLeftGetter ?? (rightToLeftGetter = get_RightToLeft), null);
		L.RegVar("BottomToTop", bottomToTopGetter ?? (bottomToTopGetter = get_BottomToTop), null);
		L.RegVar("TopToBottom", topToBottomGetter ?? (topToBottomGetter = get_TopToBottom), null);
		L.RegFunction("IntToEnum", intToEnumFunction ?? (intToEnumFunction = IntToEnum));
		L.EndEnum();
		TypeTraits<UnityEngine.UI.Slider.Direction>.Check = checkTypeFunc ?? (checkTypeFunc = CheckType);
		StackTraits<UnityEngine.UI.Slider.Direction>.Push = pushAction ?? (pushAction = Push);
	}
	static void Push(IntPtr L, UnityEngine.UI.Slider.Direction arg)
	    {
	        ToLua.Push(L, arg);
	    }

	    static bool CheckType(IntPtr L, int pos)
	    {
	        return TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Slider.Direction), L, pos);
	    }

	    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	    static int get_LeftToRight(IntPtr L)
	    {
	        ToLua.Push(L, UnityEngine.UI.Slider.Direction.LeftToRight);
	        return 1;
	    }

	    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	    static int get_RightToLeft(IntPtr L)
	    {
	        ToLua.Push(L, UnityEngine.UI.Slider.Direction.RightToLeft);
	        return 1;
	    }

	    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	    static int get_BottomToTop(IntPtr L)
	    {
	        ToLua.Push(L, UnityEngine.UI.Slider.Direction.BottomToTop);
	        return 1;
	    }

	    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	    static int get_TopToBottom(IntPtr L)
	    {
	        ToLua.Push(L, UnityEngine.UI.Slider.Direction.TopToBottom);
	        return 1;
	    }

	    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IntToEnum(IntPtr L)
        {
            // lua_tonumber yields a double and the cast truncates toward zero, so 2.9 becomes 2; a
            // non-number argument gives 0.
            int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
            // No range check: any int, defined member or not, is cast and pushed.
            UnityEngine.UI.Slider.Direction o = (UnityEngine.UI.Slider.Direction)arg0;
            ToLua.Push(L, o);
            return 1;
        }
}

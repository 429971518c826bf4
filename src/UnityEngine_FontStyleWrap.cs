/*
 * Exposes Unity's FontStyle enum to Lua. Register opens an enum table, binds a getter for each
 * named member plus an IntToEnum converter, and closes the table. It then hooks CheckType and Push
 * into the generic trait slots, so generic checking and pushing of FontStyle values use this
 * class's routines. Each callback returns 1, the number of values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class UnityEngine_FontStyleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FontStyle));
		// The null setter leaves each member without a setter on the Lua side.
		L.RegVar("Normal", get_Normal, null);
		L.RegVar("Bold", get_Bold, null);
		L.RegVar("Italic", get_Italic, null);
		L.RegVar("BoldAndItalic", get_BoldAndItalic, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<UnityEngine.FontStyle>.Check = CheckType;
		StackTraits<UnityEngine.FontStyle>.Push = Push;
	}

	static void Push(IntPtr L, UnityEngine.FontStyle arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UnityEngine.FontStyle), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Normal(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.FontStyle.Normal);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Bold(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.FontStyle.Bold);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Italic(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.FontStyle.Italic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BoldAndItalic(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.FontStyle.BoldAndItalic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double and the int cast truncates it, so 2.7 becomes 2; the enum
		// cast below accepts any int without checking it against the named members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.FontStyle o = (UnityEngine.FontStyle)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}

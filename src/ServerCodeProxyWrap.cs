/*
 * Lets Lua create ServerCodeProxy objects: Register opens the class table, binds New and
 * __tostring into it, and closes it, while the New callback builds an object only when Lua passes
 * no arguments.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Registers ServerCodeProxy with Lua under the RalreLinMonoBehaviour base class, exposing only a
/// no-argument constructor and string conversion.
/// </summary>
public class ServerCodeProxyWrap
{
	static LuaCSFunction newFunction;
	static LuaCSFunction toStringFunction;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ServerCodeProxy), typeof(RalreLinMonoBehaviour));
		LuaState newState = L;
		string newName = "New";

		// The delegate is created on the first Register call and reused by later calls.
		if (newFunction == null)
		{
			newFunction = _CreateServerCodeProxy;
		}

		newState.RegFunction(newName, newFunction);
		LuaState toStringState = L;
		string toStringName = "__tostring";

		if (toStringFunction == null)
		{
			toStringFunction = LuaInterface.ToLua.op_ToString;
		}

		toStringState.RegFunction(toStringName, toStringFunction);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateServerCodeProxy(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments Lua passed, so ServerCodeProxy.New() gives 0
			// and builds an object, while New(x) gives 1 and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ServerCodeProxy obj = new ServerCodeProxy();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ServerCodeProxy.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error rather than crossing back into native
			// code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

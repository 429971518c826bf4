/*
 * Exposes BundleGroupLoaderTask's parameterless constructor and its static members to Lua through
 * tolua. Register declares the class under RalreLinMonoBehaviour and binds each Lua name to one of
 * the callbacks below. Each callback reads its arguments from the Lua stack, forwards them to
 * BundleGroupLoaderTask, pushes any result and returns how many values it pushed. A .NET exception
 * is turned into a Lua error by toluaL_exception instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class BundleGroupLoaderTaskWrap
{
	/// <summary>
	/// Each delegate is created once and kept in a static field, so repeated Register calls reuse
	/// it and it stays referenced while native Lua holds a pointer to it.
	/// </summary>
	static LuaCSFunction newLoaderFunction;
	static LuaCSFunction removeLoaderByMyselfFunction;
	static LuaCSFunction removeLoaderFunction;
	static LuaCSFunction logsFunction;
	static LuaCSFunction createFunction;
	static LuaCSFunction toStringFunction;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(BundleGroupLoaderTask), typeof(RalreLinMonoBehaviour), null);
		L.RegFunction("newLoader", newLoaderFunction ?? (newLoaderFunction = new LuaCSFunction(newLoader)));
		L.RegFunction("removeLoaderByMyself", removeLoaderByMyselfFunction ?? (removeLoaderByMyselfFunction = new LuaCSFunction(removeLoaderByMyself)));
		L.RegFunction("removeLoader", removeLoaderFunction ?? (removeLoaderFunction = new LuaCSFunction(removeLoader)));
		L.RegFunction("logs", logsFunction ?? (logsFunction = new LuaCSFunction(logs)));
		L.RegFunction("New", createFunction ?? (createFunction = new LuaCSFunction(_CreateBundleGroupLoaderTask)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBundleGroupLoaderTask(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the argument count, and New takes none: New() builds and pushes an
			// object, while New(x) raises a Lua error.
			if (count == 0)
			{
				BundleGroupLoaderTask obj = new BundleGroupLoaderTask();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BundleGroupLoaderTask.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int newLoader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 holds a value of another type.
			ResTempData arg0 = (ResTempData)ToLua.CheckObject<ResTempData>(L, 1);
			BundleGroupLoader o = BundleGroupLoaderTask.newLoader(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeLoaderByMyself(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			BundleGroupLoaderTask.removeLoaderByMyself(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeLoader(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With one argument removeLoader(name, false) is called, two arguments pass the Lua
			// boolean through, and any other count raises a Lua error.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				BundleGroupLoaderTask.removeLoader(arg0, false);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				BundleGroupLoaderTask.removeLoader(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: BundleGroupLoaderTask.removeLoader");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int logs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			System.Collections.Generic.List<string> o = BundleGroupLoaderTask.logs();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

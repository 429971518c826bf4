/// <summary>
/// Exposes WriteLog's static methods and a no-argument constructor to Lua through ToLua bindings.
/// Register must be called on a LuaState to build the class table. Each callback reads its
/// arguments from the Lua stack, checks their count and types, forwards them to WriteLog, and
/// returns how many values it pushed. Any .NET exception is caught and turned into a Lua error by
/// toluaL_exception.
/// </summary>
public class WriteLogWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, so every function registered between
		// them becomes a field of the WriteLog class table, with object as its base.
		L.BeginClass(typeof(WriteLog), typeof(object), null);
		L.RegFunction("run", new LuaInterface.LuaCSFunction(WriteLogWrap.run));
		L.RegFunction("registerLogCallback", new LuaInterface.LuaCSFunction(WriteLogWrap.registerLogCallback));
		L.RegFunction("unRegisterLogCallback", new LuaInterface.LuaCSFunction(WriteLogWrap.unRegisterLogCallback));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(WriteLogWrap.Log));
		L.RegFunction("Log3", new LuaInterface.LuaCSFunction(WriteLogWrap.Log3));
		L.RegFunction("writeLog", new LuaInterface.LuaCSFunction(WriteLogWrap.writeLog));
		// Lua code creates instances with WriteLog.New(), which is handled by _CreateWriteLog.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(WriteLogWrap._CreateWriteLog));
		// Lets tostring() on a pushed WriteLog object go through ToLua's op_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateWriteLog(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the argument count, and only a call with no arguments builds an
			// instance; for example, WriteLog.New(1) gives num 1 and raises the ctor error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				WriteLog o = new WriteLog();
				LuaInterface.ToLua.PushObject(L, o);
				// Returning 1 tells Lua that the pushed object is the call's single result.
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WriteLog.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int run(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			WriteLog.run();
			// Returning 0 means run pushes nothing back to Lua.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int registerLogCallback(System.IntPtr L)
	{
		int result;
		try
		{
			// Chooses the overload by argument count: zero arguments calls
			// registerLogCallback(false), one argument must be a boolean, and two or more raise
			// the error below.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				WriteLog.registerLogCallback(false);
				result = 0;
			}
			else if (num == 1)
			{
				// luaL_checkboolean raises a Lua error if argument 1 is not a boolean.
				bool b = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
				WriteLog.registerLogCallback(b);
				result = 0;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: WriteLog.registerLogCallback");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int unRegisterLogCallback(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			WriteLog.unRegisterLogCallback();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Log(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is accepted, and CheckString then requires it to be a string.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string msg = LuaInterface.ToLua.CheckString(L, 1);
			WriteLog.Log(msg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Log3(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string msg = LuaInterface.ToLua.CheckString(L, 1);
			WriteLog.Log3(msg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int writeLog(System.IntPtr L)
	{
		int result;
		try
		{
			// Uses the same one-string contract as Log and Log3; only the WriteLog method called
			// differs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string msg = LuaInterface.ToLua.CheckString(L, 1);
			WriteLog.writeLog(msg);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

/*
 * Exposes SandySocketManager to Lua through ToLua by registering a class table whose functions and
 * properties forward to the C# object or its static members. Register must run during Lua binding
 * setup; after that, each entry point reads its arguments from the Lua stack, calls the matching
 * C# member and pushes any result back. Instance entry points expect the manager at stack index 1,
 * so Lua reaches them with colon syntax. Static entry points such as closeAll, addCacheRecProxy
 * and getSocketSendData take no receiver and are called with dot syntax. Every entry point catches
 * exceptions and hands them to ToLua so they surface as Lua errors rather than escaping into
 * native code.
 */
using System;
using LuaInterface;

public class SandySocketManagerWrap
{
	/// <summary>
	/// Builds the Lua class table for SandySocketManager with SandyManaBase as its base type, so
	/// members not listed here resolve through the base binding. Functions go in by name, "New"
	/// becomes the constructor, and each RegVar pairs a getter with a setter that Lua runs when the
	/// property is read or assigned. BeginClass and EndClass must bracket every registration. A
	/// name added here must match a static LuaCSFunction below, and the name is what Lua scripts
	/// use.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SandySocketManager), typeof(SandyManaBase), null);
		L.RegFunction("closeAll", closeAll);
		L.RegFunction("conn", conn);
		L.RegFunction("reconn", reconn);
		L.RegFunction("dispatchErrorEvent", dispatchErrorEvent);
		L.RegFunction("isConneted", isConneted);
		L.RegFunction("close", close);
		L.RegFunction("setKey", setKey);
		L.RegFunction("getCurrentFrame", getCurrentFrame);
		L.RegFunction("addCacheRecProxy", addCacheRecProxy);
		L.RegFunction("getSocketSendData", getSocketSendData);
		L.RegFunction("sendDataProxy", sendDataProxy);
		L.RegFunction("get_sendSocketNeedEncrypt", get_sendSocketNeedEncrypt);
		L.RegFunction("get_recSocketNeedEncrypt", get_recSocketNeedEncrypt);
		L.RegFunction("New", _CreateSandySocketManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("flag5", get_flag5, set_flag5);
		L.RegVar("needCompress", get_needCompress, set_needCompress);
		L.RegVar("socketList", get_socketList, set_socketList);
		L.RegVar("clientSocket", get_clientSocket, set_clientSocket);
		L.RegVar("serverURL", get_serverURL, set_serverURL);
		L.RegVar("serverPort", get_serverPort, set_serverPort);
		L.RegVar("connThread", get_connThread, set_connThread);
		L.RegVar("recThread", get_recThread, set_recThread);
		L.RegVar("sendThread", get_sendThread, set_sendThread);
		L.RegVar("isMainSocket", get_isMainSocket, set_isMainSocket);
		L.RegVar("confirmPopId", get_confirmPopId, set_confirmPopId);
		L.RegVar("cacheSendSockets", get_cacheSendSockets, set_cacheSendSockets);
		L.RegVar("cacheRecSockets", get_cacheRecSockets, set_cacheRecSockets);
		L.EndClass();
	}

	/// <summary>
	/// Constructor behind Lua's SandySocketManager.New(). Only the zero-argument form exists: with
	/// 0 values on the stack it creates a manager and pushes it as userdata, returning 1 result.
	/// Any argument count other than 0 raises a Lua error instead of silently ignoring the extra
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSandySocketManager(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SandySocketManager obj = new SandySocketManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandySocketManager.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static passthrough: CheckArgsCount(L, 0) rejects any argument, so a colon call, which passes
	/// the class table as self, fails the count check. Returns 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int closeAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SandySocketManager.closeAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Expects exactly three values: the manager, the host string and the port. The port arrives as
	/// a Lua number (a double) and is truncated toward zero by the int cast, so 8080.9 becomes
	/// 8080. Nothing is pushed, so Lua receives no result from the connect call itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int conn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			string serverURL = ToLua.CheckString(L, 2);
			int serverPort = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.conn(serverURL, serverPort);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the manager at index 1 and forwards to its reconn; any extra argument fails the
	/// count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int reconn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			obj.reconn();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua trigger the manager's error dispatch directly; takes only the manager and returns
	/// no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int dispatchErrorEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			obj.dispatchErrorEvent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the bool result of isConneted as a Lua boolean, which makes 1 return value. The
	/// misspelled name is both the Lua name and the C# method name, so both must stay in step if
	/// either is renamed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isConneted(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			bool b = obj.isConneted();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overload picked by stack size: with only the manager, close(true) runs, so the isThread
	/// argument defaults to true. With two values the second must be a Lua boolean, and a number or
	/// nil there raises a Lua error. Any other count, including 0 or 3, throws "invalid arguments".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int close(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
				obj.close(true);
				return 0;
			}
			if (num == 2)
			{
				SandySocketManager obj2 = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
				bool isThread = LuaDLL.luaL_checkboolean(L, 2);
				obj2.close(isThread);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SandySocketManager.close");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the key at index 2 through CheckByteBuffer, which takes a Lua string and yields its
	/// bytes as a byte[]; a non-string argument raises a Lua error before setKey runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			byte[] key = ToLua.CheckByteBuffer(L, 2);
			obj.setKey(key);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the manager's current frame value as a Lua integer, returning 1 result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrentFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			int currentFrame = obj.getCurrentFrame();
			LuaDLL.lua_pushinteger(L, currentFrame);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: the single argument is the flag and no manager is passed. The double from Lua is
	/// truncated to int, so 3.7 becomes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addCacheRecProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int flag = (int)LuaDLL.luaL_checknumber(L, 1);
			SandySocketManager.addCacheRecProxy(flag);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static overload chosen by argument count. With one number the second id is fixed at 0, so
	/// getSocketSendData(5) calls getSocketSendData(5, 0); with two numbers both are passed. Each
	/// Lua number is truncated to short before the call, so 12.9 becomes 12. The returned proxy is
	/// pushed as userdata, giving 1 result, and any other count throws "invalid arguments".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSocketSendData(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				short main = (short)LuaDLL.luaL_checknumber(L, 1);
				SandySocketSendDataProxy socketSendData = SandySocketManager.getSocketSendData(main, 0);
				ToLua.PushObject(L, socketSendData);
				return 1;
			}
			if (num == 2)
			{
				short main2 = (short)LuaDLL.luaL_checknumber(L, 1);
				short main3 = (short)LuaDLL.luaL_checknumber(L, 2);
				SandySocketSendDataProxy socketSendData2 = SandySocketManager.getSocketSendData(main2, main3);
				ToLua.PushObject(L, socketSendData2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SandySocketManager.getSocketSendData");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the manager and a SandySocketSendDataProxy, usually one produced by getSocketSendData,
	/// and pushes the bool returned by sendDataProxy as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int sendDataProxy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketManager obj = (SandySocketManager)ToLua.CheckObject<SandySocketManager>(L, 1);
			SandySocketSendDataProxy data = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 2);
			bool b = obj.sendDataProxy(data);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registered with RegFunction rather than RegVar, so Lua calls it as a function with dot
	/// syntax and no arguments. It calls the static C# getter, pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sendSocketNeedEncrypt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SandySocketManager.get_sendSocketNeedEncrypt();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as get_sendSocketNeedEncrypt: no arguments, calls the static getter and pushes
	/// nothing, returning 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recSocketNeedEncrypt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SandySocketManager.get_recSocketNeedEncrypt();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for a static field: the stack contents are ignored and the current flag5 value is
	/// pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flag5(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, SandySocketManager.flag5);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static-field getter: pushes needCompress as a Lua boolean, whatever the table or instance it
	/// was read through.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_needCompress(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, SandySocketManager.needCompress);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the static socketList with PushSealed, so Lua receives the
	/// List&lt;SandySocketManager&gt; as userdata rather than as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_socketList(IntPtr L)
	{
		try
		{
			ToLua.PushSealed(L, SandySocketManager.socketList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance getter: ToObject reads the owner at index 1 without a type check. If that slot
	/// holds nil, the field access throws, and if it holds another type, the cast throws. Both
	/// cases go to the exception overload with obj and the "attempt to index" message, so the error
	/// names the field. The other instance getters and setters below follow this same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clientSocket(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			System.Net.Sockets.Socket o = sandySocketManager.clientSocket;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clientSocket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_serverURL(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			string s = sandySocketManager.serverURL;
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index serverURL on a nil value");
		}
	}

	/// <summary>
	/// Pushes serverPort as a Lua integer, giving 1 result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_serverPort(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			int o = sandySocketManager.serverPort;
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index serverPort on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_connThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketConnThread o = sandySocketManager.connThread;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index connThread on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketReceiveThread o = sandySocketManager.recThread;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index recThread on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sendThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketSendThread o = sandySocketManager.sendThread;
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index sendThread on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isMainSocket(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			bool b = sandySocketManager.isMainSocket;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isMainSocket on a nil value");
		}
	}

	/// <summary>
	/// Static int field, pushed as a Lua integer whatever object or table it was read from.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_confirmPopId(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, SandySocketManager.confirmPopId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the static send cache list as userdata through PushSealed; the cacheRecSockets getter
	/// that follows does the same for the receive cache.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheSendSockets(IntPtr L)
	{
		try
		{
			ToLua.PushSealed(L, SandySocketManager.cacheSendSockets);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cacheRecSockets(IntPtr L)
	{
		try
		{
			ToLua.PushSealed(L, SandySocketManager.cacheRecSockets);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static-field setter: the new value is at index 2 because index 1 holds the table or object
	/// being assigned through, which is ignored here. A non-boolean value raises a Lua error and
	/// leaves flag5 unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_flag5(IntPtr L)
	{
		try
		{
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			SandySocketManager.flag5 = flag;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Assigns the static needCompress from a boolean at index 2; a non-boolean value raises a Lua
	/// error before the field changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_needCompress(IntPtr L)
	{
		try
		{
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			SandySocketManager.needCompress = flag;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Replaces the whole static socketList with the List&lt;SandySocketManager&gt; at index 2. The
	/// non-generic CheckObject with an explicit type raises a Lua error when the value is not that
	/// list type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_socketList(IntPtr L)
	{
		try
		{
			System.Collections.Generic.List<SandySocketManager> value = (System.Collections.Generic.List<SandySocketManager>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SandySocketManager>));
			SandySocketManager.socketList = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance setter: the owner comes from index 1 and the new Socket from index 2.
	/// CheckObject&lt;Socket&gt; rejects a value of another type before the assignment, so the
	/// field keeps its old socket when the check fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clientSocket(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			System.Net.Sockets.Socket socket = (System.Net.Sockets.Socket)ToLua.CheckObject<System.Net.Sockets.Socket>(L, 2);
			sandySocketManager.clientSocket = socket;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index clientSocket on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_serverURL(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			string value = ToLua.CheckString(L, 2);
			sandySocketManager.serverURL = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index serverURL on a nil value");
		}
	}

	/// <summary>
	/// The value at index 2 is truncated from a Lua number to int before assignment, so 443.5
	/// stores 443. Calling conn also supplies a port, as its own argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_serverPort(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			int serverPort = (int)LuaDLL.luaL_checknumber(L, 2);
			sandySocketManager.serverPort = serverPort;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index serverPort on a nil value");
		}
	}

	/// <summary>
	/// Replaces the manager's connection thread object. The value must be a SocketConnThread,
	/// otherwise the assignment is skipped and a Lua error is raised. The recThread and sendThread
	/// setters below follow the same rule for their own types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_connThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketConnThread value = (SocketConnThread)ToLua.CheckObject<SocketConnThread>(L, 2);
			sandySocketManager.connThread = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index connThread on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketReceiveThread value = (SocketReceiveThread)ToLua.CheckObject<SocketReceiveThread>(L, 2);
			sandySocketManager.recThread = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index recThread on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sendThread(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			SocketSendThread value = (SocketSendThread)ToLua.CheckObject<SocketSendThread>(L, 2);
			sandySocketManager.sendThread = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index sendThread on a nil value");
		}
	}

	/// <summary>
	/// Requires a real Lua boolean at index 2; a non-boolean value raises a Lua error and leaves
	/// isMainSocket unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isMainSocket(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SandySocketManager sandySocketManager = (SandySocketManager)obj;
			bool isMainSocket = LuaDLL.luaL_checkboolean(L, 2);
			sandySocketManager.isMainSocket = isMainSocket;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isMainSocket on a nil value");
		}
	}

	/// <summary>
	/// Static int setter: index 1 is ignored, and the number at index 2 is truncated toward zero,
	/// so 2.9 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_confirmPopId(IntPtr L)
	{
		try
		{
			int confirmPopId = (int)LuaDLL.luaL_checknumber(L, 2);
			SandySocketManager.confirmPopId = confirmPopId;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Replaces the static send cache with the List&lt;SandySocketSendDataProxy&gt; at index 2. A
	/// value of another type raises a Lua error and the cache keeps its current list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheSendSockets(IntPtr L)
	{
		try
		{
			System.Collections.Generic.List<SandySocketSendDataProxy> value = (System.Collections.Generic.List<SandySocketSendDataProxy>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SandySocketSendDataProxy>));
			SandySocketManager.cacheSendSockets = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Replaces the static receive cache with a List&lt;SandySocketReceiveDataProxy&gt; taken from
	/// index 2. Any value of a different type is rejected with a Lua error before the assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cacheRecSockets(IntPtr L)
	{
		try
		{
			System.Collections.Generic.List<SandySocketReceiveDataProxy> value = (System.Collections.Generic.List<SandySocketReceiveDataProxy>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SandySocketReceiveDataProxy>));
			SandySocketManager.cacheRecSockets = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

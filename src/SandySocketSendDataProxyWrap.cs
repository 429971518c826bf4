/*
 * Exposes the proxy class to Lua through ToLua: Register binds each Lua name to a static callback
 * here, and each callback checks the Lua stack, forwards to the matching proxy member and pushes
 * any result back. Every callback returns how many values it left on the Lua stack, 0 or 1. Any
 * exception thrown is caught and handed to toluaL_exception, so Lua gets an error instead of
 * unwinding the native Lua frames. Encoding logic stays in the proxy class; this layer only
 * converts types between Lua and C#.
 */
using System;
using LuaInterface;

public class SandySocketSendDataProxyWrap
{
	/// <summary>
	/// Must run while the Lua state is open for registration; every RegFunction and RegVar call has
	/// to sit between BeginClass and EndClass so the names attach to this class's metatable.
	/// </summary>
	public static void Register(LuaState L)
	{
		// DisposeData is given as the base type, so Lua lookups on a proxy can also reach members
		// registered for that base class.
		L.BeginClass(typeof(SandySocketSendDataProxy), typeof(DisposeData));
		L.RegFunction("createIndex", new LuaCSFunction(SandySocketSendDataProxyWrap.createIndex));
		L.RegFunction("Dispose", new LuaCSFunction(SandySocketSendDataProxyWrap.Dispose));
		L.RegFunction("clear", new LuaCSFunction(SandySocketSendDataProxyWrap.clear));
		L.RegFunction("getHead", new LuaCSFunction(SandySocketSendDataProxyWrap.getHead));
		L.RegFunction("addShortData", new LuaCSFunction(SandySocketSendDataProxyWrap.addShortData));
		L.RegFunction("addFloatData", new LuaCSFunction(SandySocketSendDataProxyWrap.addFloatData));
		L.RegFunction("addStringData", new LuaCSFunction(SandySocketSendDataProxyWrap.addStringData));
		L.RegFunction("addMsgHead", new LuaCSFunction(SandySocketSendDataProxyWrap.addMsgHead));
		L.RegFunction("addLongData", new LuaCSFunction(SandySocketSendDataProxyWrap.addLongData));
		L.RegFunction("addByteArray", new LuaCSFunction(SandySocketSendDataProxyWrap.addByteArray));
		L.RegFunction("addIntData", new LuaCSFunction(SandySocketSendDataProxyWrap.addIntData));
		L.RegFunction("addByteData", new LuaCSFunction(SandySocketSendDataProxyWrap.addByteData));
		L.RegFunction("createSendByteArray", new LuaCSFunction(SandySocketSendDataProxyWrap.createSendByteArray));
		// Lua calls the constructor as New, which maps to _CreateSandySocketSendDataProxy rather
		// than a method of the same name.
		L.RegFunction("New", new LuaCSFunction(SandySocketSendDataProxyWrap._CreateSandySocketSendDataProxy));
		// __tostring lets Lua's tostring() on a proxy go through ToLua's generic object-to-string
		// helper.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads and writes these as plain fields;
		// socket_total, needCompress and logEnabled are static and shared by every proxy.
		L.RegVar("socket_total", new LuaCSFunction(SandySocketSendDataProxyWrap.get_socket_total), new LuaCSFunction(SandySocketSendDataProxyWrap.set_socket_total));
		L.RegVar("socketIndex", new LuaCSFunction(SandySocketSendDataProxyWrap.get_socketIndex), new LuaCSFunction(SandySocketSendDataProxyWrap.set_socketIndex));
		L.RegVar("msgHead", new LuaCSFunction(SandySocketSendDataProxyWrap.get_msgHead), new LuaCSFunction(SandySocketSendDataProxyWrap.set_msgHead));
		L.RegVar("byte_total", new LuaCSFunction(SandySocketSendDataProxyWrap.get_byte_total), new LuaCSFunction(SandySocketSendDataProxyWrap.set_byte_total));
		L.RegVar("needCompress", new LuaCSFunction(SandySocketSendDataProxyWrap.get_needCompress), new LuaCSFunction(SandySocketSendDataProxyWrap.set_needCompress));
		L.RegVar("logEnabled", new LuaCSFunction(SandySocketSendDataProxyWrap.get_logEnabled), new LuaCSFunction(SandySocketSendDataProxyWrap.set_logEnabled));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSandySocketSendDataProxy(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments on the stack; only a bare New() with zero
			// arguments is accepted.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SandySocketSendDataProxy o = new SandySocketSendDataProxy();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any argument at all, even nil, makes the call fail with this message instead of
				// being ignored.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandySocketSendDataProxy.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int createIndex(IntPtr L)
	{
		int result;
		try
		{
			// One argument means only the instance itself, as Lua passes it with
			// proxy:createIndex().
			ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			sandySocketSendDataProxy.createIndex();
			// Zero tells Lua the call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// Only the C# Dispose runs here; the Lua userdata stays valid until Lua collects it.
			sandySocketSendDataProxy.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clear(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			sandySocketSendDataProxy.clear();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getHead(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			short num = sandySocketSendDataProxy.getHead();
			// The short head is widened to a Lua number, so a head of -5 arrives in Lua as -5.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addShortData(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments: the instance at index 1 and the value at index 2.
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// The Lua number is cast to short; for in-range values the fraction is truncated
			// toward zero, so 3.7 becomes 3 and -3.7 becomes -3.
			short data = (short)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.addShortData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addFloatData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// The Lua double narrows to float, so precision drops; 0.1 arrives as the nearest
			// float, not exactly 0.1.
			float data = (float)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.addFloatData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addStringData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// CheckString raises a Lua error when index 2 cannot be read as a string.
			string data = ToLua.CheckString(L, 2);
			sandySocketSendDataProxy.addStringData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addMsgHead(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// Same short truncation as addShortData; the head is a short, not a full Lua number.
			short msgHead = (short)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.addMsgHead(msgHead);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addLongData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// tolua_checkint64 reads a 64-bit integer directly instead of going through a double,
			// so values above 2^53 keep every digit.
			long data = LuaDLL.tolua_checkint64(L, 2);
			sandySocketSendDataProxy.addLongData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addByteArray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// CheckByteBuffer turns the Lua value at index 2 into a C# byte array before it is
			// appended.
			byte[] data = ToLua.CheckByteBuffer(L, 2);
			sandySocketSendDataProxy.addByteArray(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addIntData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// Truncated to int like the short case, so 2.9 becomes 2.
			int data = (int)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.addIntData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int addByteData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// The cast to byte keeps only in-range whole values as given; 200.5 becomes 200.
			byte data = (byte)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.addByteData(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int createSendByteArray(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)ToLua.CheckObject<SandySocketSendDataProxy>(L, 1);
			// The SocketLog returned by the proxy is pushed as a userdata, so Lua gets that
			// object, not raw bytes.
			SocketLog o = sandySocketSendDataProxy.createSendByteArray();
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_socket_total(IntPtr L)
	{
		int result;
		try
		{
			// Static field: no instance is read from the stack, so Lua can read it through any
			// proxy or through the class table.
			LuaDLL.lua_pushinteger(L, (long)SandySocketSendDataProxy.socket_total);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_socketIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// ToObject does no type check; a nil receiver gives null here, and the field access
			// below then throws into the catch.
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			int socketIndex = sandySocketSendDataProxy.socketIndex;
			LuaDLL.lua_pushinteger(L, (long)socketIndex);
			result = 1;
		}
		catch (Exception e)
		{
			// The object and this nil-index message are passed along with the exception so the Lua
			// error can name the field that was indexed.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index socketIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_msgHead(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			short msgHead = sandySocketSendDataProxy.msgHead;
			// Pushed with lua_pushnumber, unlike socketIndex and byte_total, which use
			// lua_pushinteger.
			LuaDLL.lua_pushnumber(L, (double)msgHead);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index msgHead on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_byte_total(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			int byte_total = sandySocketSendDataProxy.byte_total;
			LuaDLL.lua_pushinteger(L, (long)byte_total);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index byte_total on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_needCompress(IntPtr L)
	{
		int result;
		try
		{
			// Read straight from the static flag, so the value is the same whichever proxy reaches
			// it.
			LuaDLL.lua_pushboolean(L, SandySocketSendDataProxy.needCompress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_logEnabled(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, SandySocketSendDataProxy.logEnabled);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_socket_total(IntPtr L)
	{
		int result;
		try
		{
			// For a static setter the new value sits at index 2; index 1 is the receiver and is
			// not read.
			int socket_total = (int)LuaDLL.luaL_checknumber(L, 2);
			SandySocketSendDataProxy.socket_total = socket_total;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_socketIndex(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			// Truncated to int before being stored on this instance only.
			int socketIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.socketIndex = socketIndex;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index socketIndex on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_msgHead(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			// Same short cast as addMsgHead; the stored value is what getHead and the msgHead
			// getter will later read back.
			short msgHead = (short)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.msgHead = msgHead;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index msgHead on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_byte_total(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			SandySocketSendDataProxy sandySocketSendDataProxy = (SandySocketSendDataProxy)o;
			int byte_total = (int)LuaDLL.luaL_checknumber(L, 2);
			sandySocketSendDataProxy.byte_total = byte_total;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index byte_total on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_needCompress(IntPtr L)
	{
		int result;
		try
		{
			// luaL_checkboolean needs a boolean at index 2; the new value changes the flag for
			// every proxy at once.
			bool needCompress = LuaDLL.luaL_checkboolean(L, 2);
			SandySocketSendDataProxy.needCompress = needCompress;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_logEnabled(IntPtr L)
	{
		int result;
		try
		{
			// Same static-flag handling as needCompress: the value at index 2 becomes the shared
			// logEnabled setting.
			bool logEnabled = LuaDLL.luaL_checkboolean(L, 2);
			SandySocketSendDataProxy.logEnabled = logEnabled;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

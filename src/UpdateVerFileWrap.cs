/*
 * Exposes UpdateVerFile to Lua through ToLua bindings. Register declares the class's methods and
 * fields to the Lua state. Each callback reads its arguments from the Lua stack, calls into the C#
 * object and pushes any results back. The integer it returns is how many values it pushed. Method
 * wrappers check the exact argument count and the type of self. Field accessors fetch self with
 * ToObject and cast it, so a nil or wrong receiver surfaces through the catch as an error raised
 * in Lua rather than an unhandled C# exception.
 */
using LuaInterface;
using System;

public class UpdateVerFileWrap
{
	public static void Register(LuaState L)
	{
		// All RegFunction and RegVar calls must sit between BeginClass and EndClass. The class is
		// declared with object as its Lua-side base type.
		L.BeginClass(typeof(UpdateVerFile), typeof(object), null);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Update", Update);
		L.RegFunction("getLuaStr", getLuaStr);
		L.RegFunction("isLua", isLua);
		L.RegFunction("read", read);
		L.RegFunction("read2", read2);
		// Lua code constructs instances with UpdateVerFile.New(), which routes to
		// _CreateUpdateVerFile. Printing or tostring on an instance goes through
		// ToLua.op_ToString.
		L.RegFunction("New", _CreateUpdateVerFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads and assignments on these names go
		// straight to the matching fields of the C# object.
		L.RegVar("fullPath", get_fullPath, set_fullPath);
		L.RegVar("fileBy", get_fileBy, set_fileBy);
		L.RegVar("start", get_start, set_start);
		// Because end is a reserved word in Lua, scripts must access this field as obj["end"]
		// rather than obj.end.
		L.RegVar("end", get_end, set_end);
		L.RegVar("fileLength", get_fileLength, set_fileLength);
		L.RegVar("updateFile", get_updateFile, set_updateFile);
		L.RegVar("index", get_index, set_index);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled runtimes need before a managed function can be used as a Lua C function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUpdateVerFile(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only the zero-argument form is
			// accepted, so a call such as UpdateVerFile.New(5) takes the throw path below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UpdateVerFile luaItem = new UpdateVerFile();
				ToLua.PushObject(L, luaItem);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UpdateVerFile.New");
		}
		catch (Exception e)
		{
			// Any C# exception is turned into a Lua error here, so it never unwinds through native
			// Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the instance itself, as passed by the colon syntax
			// obj:Dispose().
			ToLua.CheckArgsCount(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			updateVerFile.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			// The Lua number arrives as a double and is narrowed to float, so a value like 0.1
			// becomes the nearest float before Update sees it.
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			updateVerFile.Update(num);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getLuaStr(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			string luaStr = updateVerFile.getLuaStr();
			LuaDLL.lua_pushstring(L, luaStr);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			bool value = updateVerFile.isLua();
			LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int read(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			byte[] array = updateVerFile.read();
			// Casting to Array selects the array overload of Push, so Lua receives the byte array
			// as a wrapped array object.
			ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int read2(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)ToLua.CheckObject<UpdateVerFile>(L, 1);
			// Nothing is pushed, so Lua gets no return value from read2.
			updateVerFile.read2();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fullPath(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it to toluaL_exception. When it is
		// null, the "attempt to index" message is used.
		object obj = null;
		try
		{
			// ToObject does no type check. A wrong receiver fails at the cast below, and a nil
			// receiver fails at the field read. Both are reported through the catch.
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			string fullPath = updateVerFile.fullPath;
			LuaDLL.lua_pushstring(L, fullPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fullPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fileBy(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			byte[] fileBy = updateVerFile.fileBy;
			ToLua.Push(L, (Array)fileBy);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fileBy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_start(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			ulong start = updateVerFile.start;
			// The 64-bit value is pushed with tolua_pushuint64 rather than as a plain Lua number.
			// A double cannot represent every ulong above 2^53, so a plain number could lose
			// precision.
			LuaDLL.tolua_pushuint64(L, start);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			ulong end = updateVerFile.end;
			LuaDLL.tolua_pushuint64(L, end);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fileLength(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			int fileLength = updateVerFile.fileLength;
			// fileLength is an int, so it is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, fileLength);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fileLength on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateFile(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			string updateFile = updateVerFile.updateFile;
			LuaDLL.lua_pushstring(L, updateFile);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index updateFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_index(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			int index = updateVerFile.index;
			LuaDLL.lua_pushinteger(L, index);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index index on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fullPath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// CheckString validates that argument 2 is a string before the field is overwritten.
			string fullPath = ToLua.CheckString(L, 2);
			updateVerFile.fullPath = fullPath;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fullPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fileBy(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// CheckByteBuffer reads argument 2 as a byte array for the fileBy field.
			byte[] fileBy = ToLua.CheckByteBuffer(L, 2);
			updateVerFile.fileBy = fileBy;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fileBy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_start(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// tolua_checkuint64 reads the 64-bit argument, keeping the same precision as the
			// getter's push.
			ulong start = LuaDLL.tolua_checkuint64(L, 2);
			updateVerFile.start = start;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			ulong end = LuaDLL.tolua_checkuint64(L, 2);
			updateVerFile.end = end;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fileLength(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// luaL_checknumber returns a double, and the cast to int truncates toward zero, so
			// assigning 3.9 from Lua stores 3.
			int fileLength = (int)LuaDLL.luaL_checknumber(L, 2);
			updateVerFile.fileLength = fileLength;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index fileLength on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateFile(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// As with fullPath, argument 2 must be a string before updateFile is replaced.
			string updateFile = ToLua.CheckString(L, 2);
			updateVerFile.updateFile = updateFile;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index updateFile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_index(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UpdateVerFile updateVerFile = (UpdateVerFile)obj;
			// The same double-to-int truncation applies here: index = 2.7 in Lua stores 2.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			updateVerFile.index = index;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index index on a nil value");
		}
	}
}

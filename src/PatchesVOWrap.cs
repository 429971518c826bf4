/*
 * Exposes the PatchesVO class to Lua scripts through tolua-style bindings. Register builds a Lua
 * class table that maps Lua names to static callbacks: methods, a constructor, __tostring, and
 * getter/setter pairs for MaxVersion and dict. Each callback reads its arguments from the Lua
 * stack, checks their count and types, calls the matching PatchesVO member, pushes any result and
 * returns how many values it pushed. Every callback catches exceptions and turns them into a Lua
 * error with toluaL_exception, so a .NET failure does not cross into native Lua code unhandled.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using LuaInterface;

public class PatchesVOWrap
{
	/// <summary>
	/// Each delegate is created on the first Register call and kept in a static field, so later
	/// Register calls reuse the same instance and the delegate stays reachable while Lua holds it.
	/// </summary>
	static LuaCSFunction parserFunction = null;
	static LuaCSFunction delNodeFunction = null;
	static LuaCSFunction createNodeFunction = null;
	static LuaCSFunction createXMLFunction = null;
	static LuaCSFunction getCRCFunction = null;
	static LuaCSFunction getCRCMapFunction = null;
	static LuaCSFunction checkCRCFunction = null;
	static LuaCSFunction getSizeFunction = null;
	static LuaCSFunction createFunction = null;
	static LuaCSFunction toStringFunction = null;
	static LuaCSFunction getMaxVersionFunction = null;
	static LuaCSFunction setMaxVersionFunction = null;
	static LuaCSFunction getDictFunction = null;
	static LuaCSFunction setDictFunction = null;

	public PatchesVOWrap()
	{
	}

	/// <summary>
	/// Calls must run between BeginClass and EndClass, so every function and variable is attached
	/// to the PatchesVO class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers PatchesVO with System.Object as its base type.
		L.BeginClass(typeof(PatchesVO), typeof(System.Object), null);

		L.RegFunction("parser", (parserFunction != null) ? parserFunction : (parserFunction = parser));
		L.RegFunction("delNode", (delNodeFunction != null) ? delNodeFunction : (delNodeFunction = delNode));
		L.RegFunction("createNode", (createNodeFunction != null) ? createNodeFunction : (createNodeFunction = createNode));
		L.RegFunction("createXML", (createXMLFunction != null) ? createXMLFunction : (createXMLFunction = createXML));
		L.RegFunction("getCRC", (getCRCFunction != null) ? getCRCFunction : (getCRCFunction = getCRC));
		L.RegFunction("getCRC_map", (getCRCMapFunction != null) ? getCRCMapFunction : (getCRCMapFunction = getCRC_map));
		L.RegFunction("checkCRC", (checkCRCFunction != null) ? checkCRCFunction : (checkCRCFunction = checkCRC));
		L.RegFunction("getSize", (getSizeFunction != null) ? getSizeFunction : (getSizeFunction = getSize));
		// Lua code builds instances with PatchesVO.New(), which runs _CreatePatchesVO.
		L.RegFunction("New", (createFunction != null) ? createFunction : (createFunction = _CreatePatchesVO));
		L.RegFunction("__tostring", (toStringFunction != null) ? toStringFunction : (toStringFunction = ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so reading obj.MaxVersion in Lua calls
		// get_MaxVersion and assigning to it calls set_MaxVersion.
		L.RegVar("MaxVersion", (getMaxVersionFunction != null) ? getMaxVersionFunction : (getMaxVersionFunction = get_MaxVersion), (setMaxVersionFunction != null) ? setMaxVersionFunction : (setMaxVersionFunction = set_MaxVersion));
		L.RegVar("dict", (getDictFunction != null) ? getDictFunction : (getDictFunction = get_dict), (setDictFunction != null) ? setDictFunction : (setDictFunction = set_dict));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePatchesVO(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments Lua passed to this call.
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments: New() succeeds, but New(1) falls through to the
			// error branch.
			if (count == 0)
			{
				PatchesVO obj = new PatchesVO();
				ToLua.PushObject(L, obj);
				// The return value tells Lua how many results were pushed, which here is the one
				// new object.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PatchesVO.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int parser(IntPtr L)
	{
		try
		{
			// Two arguments are required: the PatchesVO instance, which obj:parser(path) in Lua
			// passes as self, and one string.
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			bool o = obj.parser(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int delNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.delNode(arg0);
			// Returns 0 because delNode pushes no result back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int createNode(IntPtr L)
	{
		try
		{
			// Four stack slots are expected: self, a string, a number and a string.
			ToLua.CheckArgsCount(L, 4);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast to int truncates toward zero, so 3.7
			// becomes 3 and -2.5 becomes -2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			obj.createNode(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int createXML(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.createXML(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getCRC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			string o = obj.getCRC(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getCRC_map(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			Dictionary<string, string> o = obj.getCRC_map();
			// PushSealed hands the dictionary to Lua as a userdata object, not as a Lua table.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int checkCRC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			// The second argument must already be a FileInfo userdata; a plain path string fails
			// the type check and raises a Lua error.
			System.IO.FileInfo arg0 = (System.IO.FileInfo)ToLua.CheckObject(L, 2, typeof(System.IO.FileInfo));
			bool o = obj.checkCRC(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PatchesVO obj = (PatchesVO)ToLua.CheckObject<PatchesVO>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			int o = obj.getSize(arg0);
			// The int result is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxVersion(IntPtr L)
	{
		// o is declared outside the try block so the catch can pass it to toluaL_exception, which
		// uses the "nil value" message when self was nil.
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject, so a nil self gives o = null and the
			// property access below throws, which the catch turns into the nil-index error.
			o = ToLua.ToObject(L, 1);
			PatchesVO obj = (PatchesVO)o;
			int ret = obj.MaxVersion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dict(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PatchesVO obj = (PatchesVO)o;
			// The getter passes the object's own dictionary reference, so changes made to it from
			// Lua are seen by PatchesVO.
			Dictionary<string, System.Xml.XmlNode> ret = obj.dict;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dict on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PatchesVO obj = (PatchesVO)o;
			// As with createNode, a fractional Lua number is truncated, so assigning 5.9 stores 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxVersion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dict(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PatchesVO obj = (PatchesVO)o;
			// Only a Dictionary<string, XmlNode> is accepted; the setter replaces the reference
			// instead of merging entries into the old dictionary.
			Dictionary<string, System.Xml.XmlNode> arg0 = (Dictionary<string, System.Xml.XmlNode>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, System.Xml.XmlNode>));
			obj.dict = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dict on a nil value");
		}
	}
}

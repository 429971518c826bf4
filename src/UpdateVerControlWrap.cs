/// <summary>
/// Exposes the static members of UpdateVerControl to Lua scripts through the LuaInterface binding.
/// Register must be run on a LuaState before scripts can reach any of these names. Each private
/// callback follows the same path: it reads its arguments from the Lua stack and checks their count
/// and types, calls the matching static member, pushes any result, and returns how many values it
/// pushed. Any C# exception is passed to toluaL_exception instead of leaving the callback. Static
/// fields are exposed as Lua variables through get_/set_ pairs, so a write from Lua replaces the C#
/// field itself.
/// </summary>
public class UpdateVerControlWrap
{
	/// <summary>
	/// Registration has to be bracketed by BeginClass and EndClass on the same state; RegFunction
	/// and RegVar calls made outside that pair would not attach to the UpdateVerControl class
	/// table. The string passed to each call is the name Lua code uses, which is why "New" reaches
	/// _CreateUpdateVerControl.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UpdateVerControl), typeof(System.Object), null);
		L.RegFunction("getReader", getReader);
		L.RegFunction("closeAll", closeAll);
		L.RegFunction("Update", Update);
		L.RegFunction("checkIsExist", checkIsExist);
		L.RegFunction("getFile", getFile);
		L.RegFunction("parserPath", parserPath);
		L.RegFunction("removePkg", removePkg);
		L.RegFunction("parser", parser);
		L.RegFunction("Decompress", Decompress);
		L.RegFunction("New", _CreateUpdateVerControl);
		// __tostring is handled by the library's op_ToString rather than a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading the name in Lua runs the get_
		// callback and assigning to it runs the set_ callback.
		L.RegVar("updateVerFile_index", get_updateVerFile_index, set_updateVerFile_index);
		L.RegVar("lst_path", get_lst_path, set_lst_path);
		L.RegVar("openFiles", get_openFiles, set_openFiles);
		L.RegVar("cache_pkg_list", get_cache_pkg_list, set_cache_pkg_list);
		L.RegVar("flag1", get_flag1, set_flag1);
		L.RegVar("flag2", get_flag2, set_flag2);
		L.RegVar("flag3", get_flag3, set_flag3);
		L.RegVar("flag4", get_flag4, set_flag4);
		L.RegVar("flag5", get_flag5, set_flag5);
		L.RegVar("dec_gzi", get_dec_gzi, set_dec_gzi);
		L.RegVar("dec_re", get_dec_re, set_dec_re);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUpdateVerControl(System.IntPtr L)
	{
		try
		{
			// The constructor accepts only a call with no arguments; a call with any argument
			// count above zero goes to the luaL_throw branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UpdateVerControl obj = new UpdateVerControl();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new instance, was left on the stack.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UpdateVerControl.New");
			}
		}
		catch (System.Exception e)
		{
			// Every callback ends in this pattern: the exception is turned into a Lua error by
			// toluaL_exception, and its return value becomes the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getReader(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly one argument here, so a Lua call with zero or two
			// arguments fails before getReader is reached.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.IO.BinaryReader o = UpdateVerControl.getReader(arg0);
			// The BinaryReader goes back to Lua as an object reference, and Lua code can keep
			// holding it after this call returns.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int closeAll(System.IntPtr L)
	{
		try
		{
			// closeAll takes no arguments, so any argument passed from Lua fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UpdateVerControl.closeAll();
			// Returning 0 means the Lua call produces no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// Update is called with no arguments and returns nothing, so the callback pushes no
			// values.
			UpdateVerControl.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int checkIsExist(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = UpdateVerControl.checkIsExist(arg0);
			// The C# bool is pushed as a native Lua boolean, so Lua code can test it directly in
			// an if.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UpdateVerFile o = UpdateVerControl.getFile(arg0);
			// The UpdateVerFile is pushed as an object reference.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int parserPath(System.IntPtr L)
	{
		try
		{
			// The overload is chosen only by argument count. For example, parserPath("x", true)
			// gives a count of 2 and calls parserPath(arg0, arg1), while parserPath("x", true,
			// false) calls the three-argument form. A call with zero arguments or more than three
			// raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int o = UpdateVerControl.parserPath(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// luaL_checkboolean requires a Lua boolean at position 2.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = UpdateVerControl.parserPath(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				int o = UpdateVerControl.parserPath(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, and its return value
				// becomes the callback's result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UpdateVerControl.parserPath");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int removePkg(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// removePkg passes its one string argument through and returns no value to Lua.
			UpdateVerControl.removePkg(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int parser(System.IntPtr L)
	{
		try
		{
			// As with parserPath, the count selects the one-, two- or three-argument overload. The
			// first argument here must be a FileInfo object, not a path string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckObject checks the userdata at position 1 against FileInfo before the cast,
				// so passing a string path fails at this point.
				System.IO.FileInfo arg0 = (System.IO.FileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.FileInfo));
				int o = UpdateVerControl.parser(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.IO.FileInfo arg0 = (System.IO.FileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.FileInfo));
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = UpdateVerControl.parser(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.IO.FileInfo arg0 = (System.IO.FileInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.FileInfo));
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				int o = UpdateVerControl.parser(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UpdateVerControl.parser");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Decompress(System.IntPtr L)
	{
		try
		{
			// Two forms are accepted: a byte buffer alone, or a buffer followed by a number.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckByteBuffer reads the Lua value at position 1 into a C# byte array, which is
				// the form Decompress takes.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				byte[] o = UpdateVerControl.Decompress(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				// The Lua number is cast to int, and the cast truncates toward zero. For example,
				// 3.7 becomes 3 and -2.9 becomes -2.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				byte[] o = UpdateVerControl.Decompress(arg0, arg1);
				// The decompressed byte array is pushed back as a single Lua value.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UpdateVerControl.Decompress");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_updateVerFile_index(System.IntPtr L)
	{
		try
		{
			// The int field is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, UpdateVerControl.updateVerFile_index);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lst_path(System.IntPtr L)
	{
		try
		{
			// The three dictionary fields are pushed with PushSealed, so Lua receives a reference
			// to the live dictionary. Changes Lua makes through that reference are visible to the
			// C# side.
			LuaInterface.ToLua.PushSealed(L, UpdateVerControl.lst_path);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_openFiles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed(L, UpdateVerControl.openFiles);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cache_pkg_list(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed(L, UpdateVerControl.cache_pkg_list);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag1(System.IntPtr L)
	{
		try
		{
			// The five flag getters are the same except for the field they read, and each one
			// pushes a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, UpdateVerControl.flag1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UpdateVerControl.flag2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag3(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UpdateVerControl.flag3);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag4(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UpdateVerControl.flag4);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_flag5(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, UpdateVerControl.flag5);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dec_gzi(System.IntPtr L)
	{
		try
		{
			// The stream fields are pushed with PushObject, and Lua receives the current object
			// held in the field.
			LuaInterface.ToLua.PushObject(L, UpdateVerControl.dec_gzi);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dec_re(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, UpdateVerControl.dec_re);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_updateVerFile_index(System.IntPtr L)
	{
		try
		{
			// Setters read the new value from stack position 2 and leave position 1 unread. The
			// number is truncated to int, so assigning 5.9 stores 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UpdateVerControl.updateVerFile_index = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lst_path(System.IntPtr L)
	{
		try
		{
			// The whole dictionary reference is replaced. C# code that reads lst_path afterwards
			// sees the dictionary supplied from Lua, while references taken earlier still point to
			// the old one.
			System.Collections.Generic.Dictionary<string, UpdateVerFile> arg0 = (System.Collections.Generic.Dictionary<string, UpdateVerFile>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, UpdateVerFile>));
			UpdateVerControl.lst_path = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_openFiles(System.IntPtr L)
	{
		try
		{
			// openFiles is typed as Dictionary<string, UpdateVerOpenFile>, and CheckObject rejects
			// a value of any other dictionary type.
			System.Collections.Generic.Dictionary<string, UpdateVerOpenFile> arg0 = (System.Collections.Generic.Dictionary<string, UpdateVerOpenFile>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, UpdateVerOpenFile>));
			UpdateVerControl.openFiles = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cache_pkg_list(System.IntPtr L)
	{
		try
		{
			// The value must be exactly a Dictionary<string, List<string>>; a Lua table will not
			// pass CheckObject here.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> arg0 = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>));
			UpdateVerControl.cache_pkg_list = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag1(System.IntPtr L)
	{
		try
		{
			// Assigning a non-boolean to flag1 from Lua fails in luaL_checkboolean, and the field
			// keeps its previous value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UpdateVerControl.flag1 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag2(System.IntPtr L)
	{
		try
		{
			// flag2 through flag5 follow the same rule as flag1: the value must be a Lua boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UpdateVerControl.flag2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag3(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UpdateVerControl.flag3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag4(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UpdateVerControl.flag4 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_flag5(System.IntPtr L)
	{
		try
		{
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			UpdateVerControl.flag5 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dec_gzi(System.IntPtr L)
	{
		try
		{
			// The generic CheckObject<T> form checks that the value at position 2 is a
			// GZipInputStream before the assignment.
			ICSharpCode.SharpZipLib.GZip.GZipInputStream arg0 = (ICSharpCode.SharpZipLib.GZip.GZipInputStream)LuaInterface.ToLua.CheckObject<ICSharpCode.SharpZipLib.GZip.GZipInputStream>(L, 2);
			UpdateVerControl.dec_gzi = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dec_re(System.IntPtr L)
	{
		try
		{
			// dec_re accepts only a MemoryStream; the field is replaced with the object Lua passed
			// in.
			System.IO.MemoryStream arg0 = (System.IO.MemoryStream)LuaInterface.ToLua.CheckObject<System.IO.MemoryStream>(L, 2);
			UpdateVerControl.dec_re = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

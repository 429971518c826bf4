/*
 * Binds SandyHttp to Lua with the same ToLua pattern. Register lists the exposed methods and the
 * key property on top of the RalreLinMonoBehaviour base binding. Each static callback checks the
 * Lua stack, forwards to the SandyHttp instance at index 1 and reports how many results it pushed.
 * Beyond ClearForm, AddHeader, AddField, AddBinaryData and post, it exposes GetField, AddFilePath,
 * Update, stop, Dispose and sendPostByThread, all callable directly from Lua. Any exception thrown
 * inside a callback is caught there and raised as a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SandyHttpWrap
{
    public static void Register(LuaState L)
    {
        // RalreLinMonoBehaviour is the base binding, so inherited members resolve through that
        // registration.
        L.BeginClass(typeof(SandyHttp), typeof(RalreLinMonoBehaviour), null);
        L.RegFunction("ClearForm", ClearForm);
        L.RegFunction("AddHeader", AddHeader);
        L.RegFunction("AddField", AddField);
        L.RegFunction("GetField", GetField);
        L.RegFunction("AddBinaryData", AddBinaryData);
        L.RegFunction("AddFilePath", AddFilePath);
        L.RegFunction("post", post);
        L.RegFunction("Update", Update);
        L.RegFunction("stop", stop);
        L.RegFunction("Dispose", Dispose);
        L.RegFunction("sendPostByThread", sendPostByThread);
        // The Lua constructor accepts no arguments: SandyHttp.New() returns a new instance, while
        // SandyHttp.New(x) raises the ctor error.
        L.RegFunction("New", _CreateSandyHttp);
        // __tostring lets Lua's tostring(obj) produce the C# object's string form through
        // ToLua.op_ToString.
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("key", get_key, set_key);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets this static method be passed to native Lua as a callback when the build
    /// compiles ahead of time, and each exported method below carries it too.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateSandyHttp(System.IntPtr L)
    {
        try
        {
            // Traced: SandyHttp.New() leaves 0 values on the stack, so an object is pushed and 1
            // is returned; with one argument, count is 1 and the call falls through to luaL_throw.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                SandyHttp obj = new SandyHttp();
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyHttp.New");
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearForm(System.IntPtr L)
    {
        try
        {
            // SandyHttp.ClearForm() with no instance fails this count check. Passing a value of
            // another type at index 1 fails CheckObject before ClearForm runs.
            ToLua.CheckArgsCount(L, 1);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            obj.ClearForm();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddHeader(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.AddHeader(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddField(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.AddField(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetField(System.IntPtr L)
    {
        try
        {
            // GetField is the only method here that returns a value. It takes the instance and a
            // key string, pushes the string result and returns 1, so Lua receives that string as
            // the call's result.
            ToLua.CheckArgsCount(L, 2);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string ret = obj.GetField(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddBinaryData(System.IntPtr L)
    {
        try
        {
            // The byte buffer is read from index 3 and converted to byte[], with strings at 2 and
            // 4. All three are checked before AddBinaryData is called, so a bad argument leaves
            // the form untouched.
            ToLua.CheckArgsCount(L, 4);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            obj.AddBinaryData(arg0, arg1, arg2);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddFilePath(System.IntPtr L)
    {
        try
        {
            // AddFilePath takes the instance and three strings, checked at indices 2 to 4 and
            // passed in that order. A non-string at any of them raises before the SandyHttp method
            // runs.
            ToLua.CheckArgsCount(L, 4);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            string arg2 = ToLua.CheckString(L, 4);
            obj.AddFilePath(arg0, arg1, arg2);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int post(System.IntPtr L)
    {
        try
        {
            // post and sendPostByThread take the same arguments (the instance and one string) and
            // both return 0, so Lua receives no result from either call.
            ToLua.CheckArgsCount(L, 2);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.post(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Update(System.IntPtr L)
    {
        try
        {
            // Update, stop and Dispose each accept only the instance and run the C# method
            // synchronously within the Lua call, pushing nothing.
            ToLua.CheckArgsCount(L, 1);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            obj.Update();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int stop(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            obj.stop();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Dispose(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            obj.Dispose();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int sendPostByThread(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SandyHttp obj = (SandyHttp)ToLua.CheckObject<SandyHttp>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.sendPostByThread(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_key(System.IntPtr L)
    {
        // o is kept outside the try so the catch knows whether self was nil. ToObject does not
        // type-check, so a nil self makes obj.key throw on null, and toluaL_exception reports it
        // as "attempt to index key on a nil value".
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp obj = (SandyHttp)o;
            string ret = obj.key;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index key on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_key(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp obj = (SandyHttp)o;
            // CheckString raises for a non-string at index 2, so key can only be assigned strings
            // from Lua.
            string arg0 = ToLua.CheckString(L, 2);
            obj.key = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index key on a nil value");
        }
    }
}

/*
 * Exposes SandyHttp2 to Lua through ToLua. Register declares the class with RalreLinMonoBehaviour
 * as its base and maps each Lua name to a static callback. Every callback receives the raw Lua
 * state and checks the stack: first the argument count, then the instance at index 1, then the
 * typed arguments. It then forwards the call to the matching SandyHttp2 member and returns how
 * many values it pushed. Exceptions are caught inside each callback and turned into Lua errors, so
 * none crosses back into native Lua code. Register must run before any Lua script uses SandyHttp2.
 */
using System;
using LuaInterface;

public class SandyHttp2Wrap
{
    public static void Register(LuaState L)
    {
        // RalreLinMonoBehaviour is registered as the base, so members not listed here are looked up
        // through that class's binding.
        L.BeginClass(typeof(SandyHttp2), typeof(RalreLinMonoBehaviour), null);
        L.RegFunction("ClearForm", ClearForm);
        L.RegFunction("AddHeader", AddHeader);
        L.RegFunction("AddField", AddField);
        L.RegFunction("AddBinaryData", AddBinaryData);
        L.RegFunction("post", post);
        L.RegFunction("gett", gett);
        // "New" maps to the constructor callback, so Lua creates instances with SandyHttp2.New().
        L.RegFunction("New", _CreateSandyHttp2);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // isJson and key are exposed as properties: reading obj.key in Lua calls get_key, and
        // assigning to it calls set_key.
        L.RegVar("isJson", get_isJson, set_isJson);
        L.RegVar("key", get_key, set_key);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets the static method be handed to native Lua as a callback under
    /// ahead-of-time compilation, and every callback in this class carries it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateSandyHttp2(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments on the stack. Only a call with none builds
            // an object and returns 1 for the single pushed value; any other count raises the ctor
            // error.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                SandyHttp2 obj = new SandyHttp2();
                ToLua.PushObject(L, obj);
                return 1;
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyHttp2.New");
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
            // The count includes the instance itself: obj:ClearForm() passes exactly 1 value, and
            // any extra argument makes this check raise.
            ToLua.CheckArgsCount(L, 1);
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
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
            // For obj:AddHeader(name, value) the stack holds 3 values: the instance at 1 and the
            // two strings at 2 and 3. CheckString raises if either is not a string, and the
            // callback returns 0 because it pushes nothing.
            ToLua.CheckArgsCount(L, 3);
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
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
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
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
    private static int AddBinaryData(System.IntPtr L)
    {
        try
        {
            // Four values are expected: the instance, a string, a byte buffer at index 3 converted
            // to byte[], and a final string, passed in the same order to AddBinaryData.
            ToLua.CheckArgsCount(L, 4);
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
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
    private static int post(System.IntPtr L)
    {
        try
        {
            // post and gett both take the instance plus one string and push nothing back, so any
            // result of the call is not returned to Lua by this callback.
            ToLua.CheckArgsCount(L, 2);
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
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
    private static int gett(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SandyHttp2 obj = (SandyHttp2)ToLua.CheckObject<SandyHttp2>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            obj.gett(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_isJson(System.IntPtr L)
    {
        // o is declared outside the try so the catch can tell toluaL_exception whether the
        // instance was nil. ToObject does not check the type, so a nil self reaches obj.isJson as
        // null and throws, which produces the "attempt to index isJson on a nil value" message.
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp2 obj = (SandyHttp2)o;
            bool ret = obj.isJson;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isJson on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int get_key(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp2 obj = (SandyHttp2)o;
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
    private static int set_isJson(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp2 obj = (SandyHttp2)o;
            // luaL_checkboolean raises unless argument 2 is a Lua boolean, so assigning nil or a
            // number to isJson fails instead of being coerced.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isJson = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isJson on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int set_key(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = ToLua.ToObject(L, 1);
            SandyHttp2 obj = (SandyHttp2)o;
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

/*
 * Lets Lua scripts use ShaderManager. Register opens a class table derived from MonoBehaviour and
 * binds static lookup and storage of shaders by string key, Unity object equality, string
 * conversion and an instance property for the c_shaders array, then closes the table. Each
 * callback reads its arguments from the Lua stack by position and pushes any result. It returns
 * the number of values it pushed, and it turns any exception into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ShaderManagerWrap
{
	/// <summary>
	/// Delegates are cached in static fields so that later Register calls reuse the ones built the
	/// first time.
	/// </summary>
	static LuaCSFunction findFunction;
	static LuaCSFunction setShaderFunction;
	static LuaCSFunction equalityFunction;
	static LuaCSFunction toStringFunction;
	static LuaCSFunction getShadersFunction;
	static LuaCSFunction setShadersFunction;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ShaderManager), typeof(UnityEngine.MonoBehaviour));
		LuaState findState = L;
		string findName = "Find";

		if (findFunction == null)
		{
			findFunction = Find;
		}

		findState.RegFunction(findName, findFunction);
		LuaState setShaderState = L;
		string setShaderName = "setShader";

		if (setShaderFunction == null)
		{
			setShaderFunction = setShader;
		}

		setShaderState.RegFunction(setShaderName, setShaderFunction);
		LuaState equalityState = L;
		string equalityName = "__eq";

		if (equalityFunction == null)
		{
			equalityFunction = op_Equality;
		}

		equalityState.RegFunction(equalityName, equalityFunction);
		LuaState toStringState = L;
		string toStringName = "__tostring";

		if (toStringFunction == null)
		{
			toStringFunction = LuaInterface.ToLua.op_ToString;
		}

		toStringState.RegFunction(toStringName, toStringFunction);
		LuaState shadersState = L;
		string shadersName = "c_shaders";
		LuaCSFunction shadersGetter;

		// The getter and setter delegates are cached the same way as the functions above. Each is
		// created only on first use.
		if (getShadersFunction == null)
		{
			shadersGetter = (getShadersFunction = new LuaCSFunction(get_c_shaders));
		}
		else
		{
			shadersGetter = getShadersFunction;
		}

		LuaCSFunction shadersSetter;

		if (setShadersFunction == null)
		{
			shadersSetter = (setShadersFunction = new LuaCSFunction(set_c_shaders));
		}
		else
		{
			shadersSetter = setShadersFunction;
		}

		// RegVar pairs the two callbacks, so reading obj.c_shaders in Lua calls the getter and
		// assigning it calls the setter.
		shadersState.RegVar(shadersName, shadersGetter, shadersSetter);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			// Exactly one argument, the key, is required. Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			string key = ToLua.CheckString(L, 1);
			UnityEngine.Shader o = ShaderManager.Find(key);
			// The Shader is pushed as the single return value, which matches the return count of
			// 1.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string key = ToLua.CheckString(L, 1);
			// CheckObject raises a Lua error if the second argument is not a Shader.
			UnityEngine.Shader value = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			ShaderManager.setShader(key, value);
			// Zero results are returned, so the Lua call yields nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here. The cast to UnityEngine.Object fails for other
			// types, and the catch below then reports the failure.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, not plain reference equality.
			bool o = lhs == rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_c_shaders(IntPtr L)
	{
		// o is declared outside the try block so the catch can pass whatever was read, possibly
		// null, to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShaderManager obj = (ShaderManager)o;
			UnityEngine.Shader[] ret = obj.c_shaders;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index c_shaders on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_c_shaders(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ShaderManager obj = (ShaderManager)o;
			// The second argument is converted to a Shader[], and a Lua error is raised if it
			// cannot be.
			UnityEngine.Shader[] arg0 = ToLua.CheckObjectArray<UnityEngine.Shader>(L, 2);
			obj.c_shaders = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index c_shaders on a nil value");
		}
	}
}

/*
 * Exposes the EffectSound class to Lua through the ToLua binding layer, so scripts can create
 * instances, call check, stop and fadeInOut, and read or write nine of its members. Register must
 * run against a LuaState before any script touches EffectSound; it links each Lua name to one of
 * the static callbacks below. Each callback reads its arguments from the Lua stack, calls or
 * touches the C# object, pushes any result, and returns how many values it pushed. Exceptions are
 * caught inside each callback and turned into Lua errors, so none crosses back into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class EffectSoundWrap
{
	/// <summary>
	/// Backs EffectSound.New. Only a call with no arguments builds an object. For example,
	/// EffectSound.New(1) makes lua_gettop return 1 and raises the Lua error below instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateEffectSound(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which is the argument count for
			// this call.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				EffectSound obj = new EffectSound();
				// The new object is pushed as userdata, and the 1 returned tells Lua that one
				// value was produced.
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EffectSound.New");
		}
		catch (Exception e)
		{
			// Any exception is reported to the calling script as a Lua error instead of leaving
			// this callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	public static void Register(LuaState L)
	{
		// The base type is object, so the Lua class has no C# base class but System.Object.
		// BeginClass must come before the registrations and EndClass after them, because each
		// RegFunction and RegVar call adds to the class that is currently open.
		L.BeginClass(typeof(EffectSound), typeof(object), null);
		L.RegFunction("check", check);
		L.RegFunction("stop", stop);
		L.RegFunction("fadeInOut", fadeInOut);
		// New is registered as an ordinary function, so scripts call EffectSound.New() rather than
		// a constructor syntax.
		L.RegFunction("New", _CreateEffectSound);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so Lua field reads and writes go to the get_
		// and set_ callbacks below.
		L.RegVar("time", get_time, set_time);
		L.RegVar("audioSc", get_audioSc, set_audioSc);
		L.RegVar("startTime", get_startTime, set_startTime);
		L.RegVar("stoped", get_stoped, set_stoped);
		L.RegVar("played", get_played, set_played);
		L.RegVar("checkedd", get_checkedd, set_checkedd);
		L.RegVar("effect", get_effect, set_effect);
		L.RegVar("resData", get_resData, set_resData);
		L.RegVar("volume", get_volume, set_volume);
		L.EndClass();
	}

	/// <summary>
	/// Expects to be called with method syntax, obj:check(n), so the instance is at stack slot 1
	/// and the number at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int check(IntPtr L)
	{
		try
		{
			// Exactly two values are required; a call with a missing or extra argument fails here
			// before the object is read.
			ToLua.CheckArgsCount(L, 2);
			EffectSound effectSound = (EffectSound)ToLua.CheckObject<EffectSound>(L, 1);
			// Lua numbers arrive as double and are narrowed to float, so precision beyond float is
			// lost.
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			effectSound.check(num);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int stop(IntPtr L)
	{
		try
		{
			// Only the instance itself is expected, so obj:stop() must be called with no further
			// arguments.
			ToLua.CheckArgsCount(L, 1);
			EffectSound effectSound = (EffectSound)ToLua.CheckObject<EffectSound>(L, 1);
			effectSound.stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int fadeInOut(IntPtr L)
	{
		try
		{
			// Three values are expected: the instance, then the fade-in seconds, then the fade-out
			// seconds, in that order.
			ToLua.CheckArgsCount(L, 3);
			EffectSound effectSound = (EffectSound)ToLua.CheckObject<EffectSound>(L, 1);
			float fadeInSec = (float)LuaDLL.luaL_checknumber(L, 2);
			float fadeOutSec = (float)LuaDLL.luaL_checknumber(L, 3);
			effectSound.fadeInOut(fadeInSec, fadeOutSec);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The getters all follow one pattern. They read the instance from slot 1, push one value and
	/// return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_time(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read, possibly null,
		// to the error report along with the message that names the field.
		object obj = null;
		try
		{
			// ToObject does not check the type. A nil receiver gives null, which throws on member
			// access, and a receiver of another type makes the cast throw; both cases end in the
			// catch.
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			float time = effectSound.time;
			LuaDLL.lua_pushnumber(L, time);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioSc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			AudioSource audioSc = effectSound.audioSc;
			// AudioSource is pushed through PushSealed, the push path for a sealed type, rather
			// than the general PushObject.
			ToLua.PushSealed(L, audioSc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index audioSc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			float startTime = effectSound.startTime;
			LuaDLL.lua_pushnumber(L, startTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_stoped(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			bool stoped = effectSound.stoped;
			LuaDLL.lua_pushboolean(L, stoped);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index stoped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_played(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			bool played = effectSound.played;
			LuaDLL.lua_pushboolean(L, played);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index played on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_checkedd(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			bool checkedd = effectSound.checkedd;
			LuaDLL.lua_pushboolean(L, checkedd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index checkedd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_effect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			EffectInfoEditor effect = effectSound.effect;
			// The cast to UnityEngine.Object selects the Push overload for Unity objects.
			ToLua.Push(L, (UnityEngine.Object)effect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index effect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resData(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			ResTempData resData = effectSound.resData;
			// resData is pushed as ordinary userdata through PushObject.
			ToLua.PushObject(L, resData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index resData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_volume(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			float volume = effectSound.volume;
			LuaDLL.lua_pushnumber(L, volume);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index volume on a nil value");
		}
	}

	/// <summary>
	/// The setters all follow one pattern. They take the instance from slot 1 and the new value
	/// from slot 2, assign the value and return 0, because they push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_time(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// A value in slot 2 that is not a number raises a Lua error, and the field keeps its
			// old value.
			float time = (float)LuaDLL.luaL_checknumber(L, 2);
			effectSound.time = time;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioSc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// The non-generic CheckObject takes the expected type as an argument; the value in
			// slot 2 is checked against AudioSource before it is assigned.
			AudioSource audioSc = (AudioSource)ToLua.CheckObject(L, 2, typeof(AudioSource));
			effectSound.audioSc = audioSc;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index audioSc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			float startTime = (float)LuaDLL.luaL_checknumber(L, 2);
			effectSound.startTime = startTime;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_stoped(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// luaL_checkboolean requires an actual boolean in slot 2, so a value that is not a
			// boolean is rejected and not converted.
			bool stoped = LuaDLL.luaL_checkboolean(L, 2);
			effectSound.stoped = stoped;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index stoped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_played(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			bool played = LuaDLL.luaL_checkboolean(L, 2);
			effectSound.played = played;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index played on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_checkedd(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			bool checkedd = LuaDLL.luaL_checkboolean(L, 2);
			effectSound.checkedd = checkedd;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index checkedd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_effect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// The value in slot 2 is checked as an EffectInfoEditor before the assignment, so a
			// value of another type fails here.
			EffectInfoEditor effect = (EffectInfoEditor)ToLua.CheckObject<EffectInfoEditor>(L, 2);
			effectSound.effect = effect;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index effect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resData(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// The same check is made for ResTempData before the value is stored in resData.
			ResTempData resData = (ResTempData)ToLua.CheckObject<ResTempData>(L, 2);
			effectSound.resData = resData;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index resData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_volume(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EffectSound effectSound = (EffectSound)obj;
			// As with the other float members, the double from Lua is narrowed to float before it
			// is assigned.
			float volume = (float)LuaDLL.luaL_checknumber(L, 2);
			effectSound.volume = volume;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index volume on a nil value");
		}
	}
}

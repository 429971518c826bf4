/*
 * Exposes SandyTweenBase to Lua through the ToLua binding layer. Register builds the Lua class
 * table, mapping each Lua-visible name to one static callback here and each field name to a
 * getter/setter pair. Each callback follows the same path: read arguments from the Lua stack,
 * fetch the SandyTweenBase from slot 1, call the C# member, push any result, and return how many
 * values it pushed. A C# exception inside a callback is caught and turned into a Lua error by
 * toluaL_exception. The static delegate fields are shared by every Register call, so each
 * callback's delegate is created only once.
 */
using System;
using LuaInterface;

public class SandyTweenBaseWrap
{
	/// <summary>
	/// Each cached delegate is filled the first time Register runs, through the `field ?? (field =
	/// Method)` pattern, and is reused on later calls. Because these are static fields, the
	/// delegate stays referenced for as long as the type is loaded.
	/// </summary>
	private static LuaCSFunction disposeFunc; // Dispose
	private static LuaCSFunction setUnscaledTimeFunc; // setUnscaledTime
	private static LuaCSFunction playFunc; // play
	private static LuaCSFunction isRunningFunc; // isRunning
	private static LuaCSFunction stopFunc; // stop
	private static LuaCSFunction reverseFunc; // reverse
	private static LuaCSFunction addTweenFunc; // addTween
	private static LuaCSFunction removeTweenFunc; // removeTween
	private static LuaCSFunction stopAllTweensFunc; // stopAllTweens
	private static LuaCSFunction pauseFunc; // pause
	private static LuaCSFunction resumeFunc; // resume
	private static LuaCSFunction createFunc; // CreateSandyTweenBase
	private static LuaCSFunction toStringFunc; // op_ToString
	private static LuaCSFunction getTargetFunc; // get_target
	private static LuaCSFunction setTargetFunc; // set_target
	private static LuaCSFunction getFromPossFunc; // get_fromPoss
	private static LuaCSFunction setFromPossFunc; // set_fromPoss
	private static LuaCSFunction getToPossFunc; // get_toPoss
	private static LuaCSFunction setToPossFunc; // set_toPoss
	private static LuaCSFunction getRepeatBoolFunc; // get_repeatBool
	private static LuaCSFunction setRepeatBoolFunc; // set_repeatBool
	private static LuaCSFunction getRepeatTeverseBoolFunc; // get_repeatTeverseBool
	private static LuaCSFunction setRepeatTeverseBoolFunc; // set_repeatTeverseBool
	private static LuaCSFunction getTweenIndexFunc; // get_tweenIndex
	private static LuaCSFunction setTweenIndexFunc; // set_tweenIndex
	private static LuaCSFunction getReverseBoolFunc; // get_reverseBool
	private static LuaCSFunction setReverseBoolFunc; // set_reverseBool
	private static LuaCSFunction getFromPosFunc; // get_fromPos
	private static LuaCSFunction setFromPosFunc; // set_fromPos
	private static LuaCSFunction getToPosFunc; // get_toPos
	private static LuaCSFunction setToPosFunc; // set_toPos
	private static LuaCSFunction getDurationFunc; // get_duration
	private static LuaCSFunction setDurationFunc; // set_duration
	private static LuaCSFunction getDelayFunc; // get_delay
	private static LuaCSFunction setDelayFunc; // set_delay
	private static LuaCSFunction getMethodTypeFunc; // get_methodType
	private static LuaCSFunction setMethodTypeFunc; // set_methodType

	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they add
	/// entries to the class table that BeginClass opened. EndClass closes that table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declaring RalreLinMonoBehaviour as the base lets Lua reach inherited members through the
		// metatable chain; that base class must already be registered, or its lookups will fail.
		L.BeginClass(typeof(SandyTweenBase), typeof(RalreLinMonoBehaviour));
		// The first argument is the key Lua code uses, so obj:play() in Lua reaches the static
		// play callback below.
		L.RegFunction("Dispose", disposeFunc ?? (disposeFunc = Dispose));
		L.RegFunction("setUnscaledTime", setUnscaledTimeFunc ?? (setUnscaledTimeFunc = setUnscaledTime));
		L.RegFunction("play", playFunc ?? (playFunc = play));
		L.RegFunction("isRunning", isRunningFunc ?? (isRunningFunc = isRunning));
		L.RegFunction("stop", stopFunc ?? (stopFunc = stop));
		L.RegFunction("reverse", reverseFunc ?? (reverseFunc = reverse));
		L.RegFunction("addTween", addTweenFunc ?? (addTweenFunc = addTween));
		L.RegFunction("removeTween", removeTweenFunc ?? (removeTweenFunc = removeTween));
		L.RegFunction("stopAllTweens", stopAllTweensFunc ?? (stopAllTweensFunc = stopAllTweens));
		L.RegFunction("pause", pauseFunc ?? (pauseFunc = pause));
		L.RegFunction("resume", resumeFunc ?? (resumeFunc = resume));
		// Lua creates instances with SandyTweenBase.New(gameObject, number), which goes to
		// _CreateSandyTweenBase.
		L.RegFunction("New", createFunc ?? (createFunc = _CreateSandyTweenBase));
		// __tostring is the Lua metamethod behind tostring(obj), and it is served by ToLua's
		// shared op_ToString.
		L.RegFunction("__tostring", toStringFunc ?? (toStringFunc = ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one name. Reading t.target in Lua runs
		// get_target, and assigning t.target = go runs set_target.
		L.RegVar("target", getTargetFunc ?? (getTargetFunc = get_target), setTargetFunc ?? (setTargetFunc = set_target));
		L.RegVar("fromPoss", getFromPossFunc ?? (getFromPossFunc = get_fromPoss), setFromPossFunc ?? (setFromPossFunc = set_fromPoss));
		L.RegVar("toPoss", getToPossFunc ?? (getToPossFunc = get_toPoss), setToPossFunc ?? (setToPossFunc = set_toPoss));
		L.RegVar("repeatBool", getRepeatBoolFunc ?? (getRepeatBoolFunc = get_repeatBool), setRepeatBoolFunc ?? (setRepeatBoolFunc = set_repeatBool));
		L.RegVar("repeatTeverseBool", getRepeatTeverseBoolFunc ?? (getRepeatTeverseBoolFunc = get_repeatTeverseBool), setRepeatTeverseBoolFunc ?? (setRepeatTeverseBoolFunc = set_repeatTeverseBool));
		L.RegVar("tweenIndex", getTweenIndexFunc ?? (getTweenIndexFunc = get_tweenIndex), setTweenIndexFunc ?? (setTweenIndexFunc = set_tweenIndex));
		L.RegVar("reverseBool", getReverseBoolFunc ?? (getReverseBoolFunc = get_reverseBool), setReverseBoolFunc ?? (setReverseBoolFunc = set_reverseBool));
		L.RegVar("fromPos", getFromPosFunc ?? (getFromPosFunc = get_fromPos), setFromPosFunc ?? (setFromPosFunc = set_fromPos));
		L.RegVar("toPos", getToPosFunc ?? (getToPosFunc = get_toPos), setToPosFunc ?? (setToPosFunc = set_toPos));
		L.RegVar("duration", getDurationFunc ?? (getDurationFunc = get_duration), setDurationFunc ?? (setDurationFunc = set_duration));
		L.RegVar("delay", getDelayFunc ?? (getDelayFunc = get_delay), setDelayFunc ?? (setDelayFunc = set_delay));
		L.RegVar("methodType", getMethodTypeFunc ?? (getMethodTypeFunc = get_methodType), setMethodTypeFunc ?? (setMethodTypeFunc = set_methodType));
		L.EndClass();
	}

	/// <summary>
	/// Mono's AOT targets require this attribute so the static method can be handed to native code
	/// as a LuaCSFunction callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSandyTweenBase(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. Only exactly two are
			// accepted, so New(go) with count 1 falls through to the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// CheckObject makes sure slot 1 holds a GameObject before the cast.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				// luaL_checknumber returns a double, which is narrowed to float here. For example,
				// 0.1 becomes the nearest float.
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				SandyTweenBase obj = new SandyTweenBase(arg0, arg1);
				// The new object is pushed as userdata. Returning 1 tells Lua that one value was
				// returned.
				ToLua.PushObject(L, obj);
				return 1;
			}

			// Any argument count other than 2 ends up here as a Lua error that names the
			// constructor.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyTweenBase.New");
		}
		catch (Exception e)
		{
			// Catching here keeps C# exceptions from crossing into native Lua code and reports
			// them as Lua errors instead.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance itself, is required. In Lua that is t:Dispose(),
			// or SandyTweenBase.Dispose(t); any other count raises an error.
			ToLua.CheckArgsCount(L, 1);
			// The generic CheckObject checks that slot 1 is a SandyTweenBase and raises a Lua
			// error otherwise.
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUnscaledTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// Nothing is pushed, so the Lua call returns no values.
			obj.setUnscaledTime();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int play(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// The wrapper only forwards the call; any start-up behaviour belongs to
			// SandyTweenBase.play.
			obj.play();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isRunning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// The bool result becomes a Lua boolean, and the callback returns 1 because one value
			// was pushed.
			bool o = obj.isRunning();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// As with play, stop takes no arguments beyond the instance.
			obj.stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reverse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// The single required argument is the instance; reverse is called on it without extra
			// parameters.
			obj.reverse();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addTween(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// addTween is a static member that takes the tween as a parameter. Lua can call it as
			// t:addTween() or SandyTweenBase.addTween(t), since both put one argument on the
			// stack.
			SandyTweenBase.addTween(obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeTween(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// This mirrors addTween: the static removeTween receives the instance taken from slot
			// 1.
			SandyTweenBase.removeTween(obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stopAllTweens(IntPtr L)
	{
		try
		{
			// Zero arguments are required, so only the dot form SandyTweenBase.stopAllTweens()
			// works. The colon form passes self, which makes the count 1 and raises an error.
			ToLua.CheckArgsCount(L, 0);
			SandyTweenBase.stopAllTweens();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			// pause, like resume below, acts only on the instance in slot 1.
			obj.pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SandyTweenBase obj = (SandyTweenBase)ToLua.CheckObject<SandyTweenBase>(L, 1);
			obj.resume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target(IntPtr L)
	{
		// o is declared outside the try so that the catch block can pass it to toluaL_exception
		// together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. If slot 1 holds nil, the cast yields null and the
			// member read throws NullReferenceException, which the catch reports as a nil-index
			// error. A different object type fails the cast instead.
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			UnityEngine.GameObject ret = obj.target;
			// PushSealed is the ToLua push used here for the GameObject result.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fromPoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			string ret = obj.fromPoss;
			// The string is pushed as a Lua string; Lua receives it as a value.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromPoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_toPoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			string ret = obj.toPoss;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toPoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_repeatBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// Every getter below repeats this shape and differs only in the field read and the
			// push call that matches its type.
			bool ret = obj.repeatBool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_repeatTeverseBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			bool ret = obj.repeatTeverseBool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatTeverseBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tweenIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			int ret = obj.tweenIndex;
			// The int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_reverseBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			bool ret = obj.reverseBool;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index reverseBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fromPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			UnityEngine.Vector3 ret = obj.fromPos;
			// Vector3 is a struct, so ret is a copy of fromPos. To change the tween's position
			// from Lua, assign a whole vector back, which runs set_fromPos.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_toPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			UnityEngine.Vector3 ret = obj.toPos;
			// Like fromPos, toPos comes out as a copy. Changing the Lua-side vector does not
			// affect the tween until it is assigned back.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			float ret = obj.duration;
			// The float widens to double for lua_pushnumber without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			float ret = obj.delay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_methodType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// methodType is an int field and reaches Lua as an integer.
			int ret = obj.methodType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index methodType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target(IntPtr L)
	{
		object o = null;

		try
		{
			// For a Lua field assignment such as t.target = go, slot 1 holds the instance and slot
			// 2 holds the assigned value.
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// CheckObject makes sure slot 2 is a GameObject before the field is replaced.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.target = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fromPoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// CheckString reads the assigned value from slot 2 as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.fromPoss = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromPoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_toPoss(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.toPoss = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toPoss on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_repeatBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// The new flag is read from slot 2, the right-hand side of the Lua assignment.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.repeatBool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_repeatTeverseBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.repeatTeverseBool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index repeatTeverseBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tweenIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// The double from Lua is cast to int, which truncates toward zero: 2.7 gives 2 and
			// -2.7 gives -2. Values outside int range give an unspecified result, because this
			// cast is unchecked.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tweenIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tweenIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_reverseBool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.reverseBool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index reverseBool on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fromPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// ToVector3 converts the Lua value in slot 2 into a Vector3 before it is stored.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.fromPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fromPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_toPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// The assigned vector replaces toPos as a whole.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.toPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index toPos on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// The value is narrowed from double to float before storing, matching the conversion
			// in the constructor.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.duration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index duration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// delay is stored the same way as duration: a Lua number narrowed to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.delay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_methodType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SandyTweenBase obj = (SandyTweenBase)o;
			// The same truncating int cast as tweenIndex applies here, so 1.9 is stored as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.methodType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index methodType on a nil value");
		}
	}
}

/*
 * Exposes UnityEngine.LineRenderer to Lua scripts through the ToLua binding layer. Register runs
 * first: it declares the class with Renderer as its base and binds each Lua-visible name to one of
 * the static callbacks below, caching every delegate in a static field. Each callback reads its
 * arguments from the Lua stack, converts them to Unity types and calls the matching LineRenderer
 * member. It returns how many values it pushed back: 1 for getters and queries, 0 for setters. Any
 * managed exception is caught and handed to LuaDLL.toluaL_exception, so errors surface in Lua
 * rather than escaping the native callback.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_LineRendererWrap
{
	/// <summary>
	/// Each LuaCSFunction field holds one delegate built on the first Register call. Because the
	/// fields are static, the delegate instances stay reachable for the life of the class.
	/// </summary>
	private static LuaCSFunction setPositionFunc;

	private static LuaCSFunction getPositionFunc;

	private static LuaCSFunction setPositionsFunc;

	private static LuaCSFunction getPositionsFunc;

	private static LuaCSFunction createFunc;

	private static LuaCSFunction equalityFunc;

	private static LuaCSFunction toStringFunc;

	private static LuaCSFunction getStartWidthFunc;

	private static LuaCSFunction setStartWidthFunc;

	private static LuaCSFunction getEndWidthFunc;

	private static LuaCSFunction setEndWidthFunc;

	private static LuaCSFunction getWidthCurveFunc;

	private static LuaCSFunction setWidthCurveFunc;

	private static LuaCSFunction getWidthMultiplierFunc;

	private static LuaCSFunction setWidthMultiplierFunc;

	private static LuaCSFunction getStartColorFunc;

	private static LuaCSFunction setStartColorFunc;

	private static LuaCSFunction getEndColorFunc;

	private static LuaCSFunction setEndColorFunc;

	private static LuaCSFunction getColorGradientFunc;

	private static LuaCSFunction setColorGradientFunc;

	private static LuaCSFunction getNumPositionsFunc;

	private static LuaCSFunction setNumPositionsFunc;

	private static LuaCSFunction getUseWorldSpaceFunc;

	private static LuaCSFunction setUseWorldSpaceFunc;

	private static LuaCSFunction getNumCornerVerticesFunc;

	private static LuaCSFunction setNumCornerVerticesFunc;

	private static LuaCSFunction getNumCapVerticesFunc;

	private static LuaCSFunction setNumCapVerticesFunc;

	private static LuaCSFunction getTextureModeFunc;

	private static LuaCSFunction setTextureModeFunc;

	/// <summary>
	/// Must be called with a LuaState before Lua code touches LineRenderer. BeginClass and EndClass
	/// bracket every RegFunction and RegVar call, so all bindings land on the same class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument names Renderer as the base type of the Lua class; null is passed for
		// the third.
		L.BeginClass(typeof(LineRenderer), typeof(Renderer), null);
		// The ?? pattern creates a delegate only when the field is still null. A second Register
		// call therefore reuses the same delegate instances instead of allocating new ones.
		L.RegFunction("SetPosition", setPositionFunc ?? (setPositionFunc = SetPosition));
		L.RegFunction("GetPosition", getPositionFunc ?? (getPositionFunc = GetPosition));
		L.RegFunction("SetPositions", setPositionsFunc ?? (setPositionsFunc = SetPositions));
		L.RegFunction("GetPositions", getPositionsFunc ?? (getPositionsFunc = GetPositions));
		L.RegFunction("New", createFunc ?? (createFunc = _CreateUnityEngine_LineRenderer));
		// __eq is the Lua metamethod for ==, so comparing two wrapped objects in Lua runs
		// op_Equality below.
		L.RegFunction("__eq", equalityFunc ?? (equalityFunc = op_Equality));
		// __tostring is served by the shared ToLua.op_ToString rather than a LineRenderer-specific
		// callback.
		L.RegFunction("__tostring", toStringFunc ?? (toStringFunc = ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter under one Lua field name, so reading
		// lr.startWidth calls get_startWidth and assigning to it calls set_startWidth.
		L.RegVar("startWidth", getStartWidthFunc ?? (getStartWidthFunc = get_startWidth), setStartWidthFunc ?? (setStartWidthFunc = set_startWidth));
		L.RegVar("endWidth", getEndWidthFunc ?? (getEndWidthFunc = get_endWidth), setEndWidthFunc ?? (setEndWidthFunc = set_endWidth));
		L.RegVar("widthCurve", getWidthCurveFunc ?? (getWidthCurveFunc = get_widthCurve), setWidthCurveFunc ?? (setWidthCurveFunc = set_widthCurve));
		L.RegVar("widthMultiplier", getWidthMultiplierFunc ?? (getWidthMultiplierFunc = get_widthMultiplier), setWidthMultiplierFunc ?? (setWidthMultiplierFunc = set_widthMultiplier));
		L.RegVar("startColor", getStartColorFunc ?? (getStartColorFunc = get_startColor), setStartColorFunc ?? (setStartColorFunc = set_startColor));
		L.RegVar("endColor", getEndColorFunc ?? (getEndColorFunc = get_endColor), setEndColorFunc ?? (setEndColorFunc = set_endColor));
		L.RegVar("colorGradient", getColorGradientFunc ?? (getColorGradientFunc = get_colorGradient), setColorGradientFunc ?? (setColorGradientFunc = set_colorGradient));
		L.RegVar("numPositions", getNumPositionsFunc ?? (getNumPositionsFunc = get_numPositions), setNumPositionsFunc ?? (setNumPositionsFunc = set_numPositions));
		L.RegVar("useWorldSpace", getUseWorldSpaceFunc ?? (getUseWorldSpaceFunc = get_useWorldSpace), setUseWorldSpaceFunc ?? (setUseWorldSpaceFunc = set_useWorldSpace));
		L.RegVar("numCornerVertices", getNumCornerVerticesFunc ?? (getNumCornerVerticesFunc = get_numCornerVertices), setNumCornerVerticesFunc ?? (setNumCornerVerticesFunc = set_numCornerVertices));
		L.RegVar("numCapVertices", getNumCapVerticesFunc ?? (getNumCapVerticesFunc = get_numCapVertices), setNumCapVerticesFunc ?? (setNumCapVerticesFunc = set_numCapVertices));
		L.RegVar("textureMode", getTextureModeFunc ?? (getTextureModeFunc = get_textureMode), setTextureModeFunc ?? (setTextureModeFunc = set_textureMode));
		L.EndClass();
	}

	/// <summary>
	/// Backs LineRenderer.New in Lua. Only the zero-argument form is accepted: with no arguments it
	/// constructs a LineRenderer, pushes it and returns 1. Any other argument count, for example
	/// New(5) with a top of 1, raises the ctor error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_LineRenderer(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UnityEngine.LineRenderer o = new UnityEngine.LineRenderer();
				ToLua.PushSealed(L, o);
				return 1;
			}
			// luaL_throw raises a Lua error, and its int result is returned so the callback's
			// signature is satisfied.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.LineRenderer.New");
		}
		catch (Exception ex)
		{
			// Any exception thrown by the constructor or the push is reported to Lua through
			// toluaL_exception instead of propagating out of the callback.
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPosition(IntPtr L)
	{
		try
		{
			// Requires exactly three stack values: the renderer, the index and the position. A
			// method call lr:SetPosition(i, v) supplies the renderer as the first of the three.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)ToLua.CheckObject(L, 1, typeof(UnityEngine.LineRenderer));
			// luaL_checknumber raises a Lua error for a non-number, and the cast to int truncates
			// toward zero, so an index of 2.9 becomes 2.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			Vector3 position = ToLua.ToVector3(L, 3);
			lineRenderer.SetPosition(index, position);
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)ToLua.CheckObject(L, 1, typeof(UnityEngine.LineRenderer));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			// The returned Vector3 is pushed as a single Lua value, so GetPosition yields one
			// result.
			Vector3 position = lineRenderer.GetPosition(index);
			ToLua.Push(L, position);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPositions(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)ToLua.CheckObject(L, 1, typeof(UnityEngine.LineRenderer));
			// The Lua array argument is converted into a managed Vector3[] before being passed to
			// SetPositions; slot 2 must hold something CheckStructArray accepts.
			Vector3[] positions = ToLua.CheckStructArray<Vector3>(L, 2);
			lineRenderer.SetPositions(positions);
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPositions(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)ToLua.CheckObject(L, 1, typeof(UnityEngine.LineRenderer));
			// Lua must supply the destination array as argument 2. It is converted to a managed
			// Vector3[] of that size, which GetPositions fills.
			Vector3[] positions = ToLua.CheckStructArray<Vector3>(L, 2);
			// LineRenderer.GetPositions returns how many positions it copied into the array, and
			// that count is the only value returned to Lua.
			int positions2 = lineRenderer.GetPositions(positions);
			LuaDLL.lua_pushinteger(L, positions2);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so comparison uses Unity's overloaded
			// == operator rather than plain reference equality. A value that is not a
			// UnityEngine.Object makes the cast throw, and the catch block reports that as a Lua
			// error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startWidth(IntPtr L)
	{
		// obj is declared outside the try so the catch block still receives whatever was read from
		// slot 1, including null. It is passed with the nil-index message to toluaL_exception.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 held nil, obj is null and the cast succeeds. The property read on the next
			// line then throws NullReferenceException, which the catch turns into the "attempt to
			// index startWidth on a nil value" error.
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			float startWidth = lineRenderer.startWidth;
			LuaDLL.lua_pushnumber(L, startWidth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			float startWidth = lineRenderer.endWidth;
			LuaDLL.lua_pushnumber(L, startWidth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_widthCurve(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			AnimationCurve widthCurve = lineRenderer.widthCurve;
			// AnimationCurve is a class, so it is pushed with PushSealed. The value-type results
			// such as Color and LineTextureMode use ToLua.Push instead.
			ToLua.PushSealed(L, widthCurve);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index widthCurve on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_widthMultiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			float widthMultiplier = lineRenderer.widthMultiplier;
			LuaDLL.lua_pushnumber(L, widthMultiplier);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index widthMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			Color startColor = lineRenderer.startColor;
			// Color is a struct, so the value pushed is a copy; changing it in Lua does not change
			// the renderer until it is assigned back through set_startColor.
			ToLua.Push(L, startColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			Color endColor = lineRenderer.endColor;
			ToLua.Push(L, endColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_colorGradient(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			Gradient colorGradient = lineRenderer.colorGradient;
			// Gradient is a class and is pushed with PushSealed, the same way widthCurve is
			// pushed.
			ToLua.PushSealed(L, colorGradient);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index colorGradient on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_numPositions(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			int numPositions = lineRenderer.numPositions;
			// Integer properties use lua_pushinteger, so Lua receives an integer rather than a
			// float.
			LuaDLL.lua_pushinteger(L, numPositions);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numPositions on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useWorldSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			bool useWorldSpace = lineRenderer.useWorldSpace;
			// A C# bool maps directly to a Lua boolean.
			LuaDLL.lua_pushboolean(L, useWorldSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index useWorldSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_numCornerVertices(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			int numCornerVertices = lineRenderer.numCornerVertices;
			LuaDLL.lua_pushinteger(L, numCornerVertices);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numCornerVertices on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_numCapVertices(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			int numCapVertices = lineRenderer.numCapVertices;
			LuaDLL.lua_pushinteger(L, numCapVertices);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numCapVertices on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_textureMode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			LineTextureMode textureMode = lineRenderer.textureMode;
			// The enum value is pushed with ToLua.Push, and set_textureMode reads it back with
			// CheckObject.
			ToLua.Push(L, textureMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index textureMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// luaL_checknumber returns a double, so narrowing to float can lose precision. For
			// example, 0.1 is stored as the nearest float to 0.1.
			float startWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.startWidth = startWidth;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			float endWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.endWidth = endWidth;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_widthCurve(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// CheckObject requires slot 2 to hold an AnimationCurve and raises an error otherwise,
			// so widthCurve is never set from a mistyped value.
			AnimationCurve widthCurve = (AnimationCurve)ToLua.CheckObject(L, 2, typeof(AnimationCurve));
			lineRenderer.widthCurve = widthCurve;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index widthCurve on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_widthMultiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			float widthMultiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.widthMultiplier = widthMultiplier;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index widthMultiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// ToColor converts the Lua value in slot 2 into a Color struct, which is then assigned
			// to the renderer.
			Color startColor = ToLua.ToColor(L, 2);
			lineRenderer.startColor = startColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endColor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			Color endColor = ToLua.ToColor(L, 2);
			lineRenderer.endColor = endColor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index endColor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_colorGradient(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// The Gradient is type-checked by CheckObject before being assigned to the renderer.
			Gradient colorGradient = (Gradient)ToLua.CheckObject(L, 2, typeof(Gradient));
			lineRenderer.colorGradient = colorGradient;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index colorGradient on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_numPositions(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// The number is truncated toward zero when cast to int, so assigning 3.7 sets
			// numPositions to 3.
			int numPositions = (int)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.numPositions = numPositions;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numPositions on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useWorldSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// luaL_checkboolean reads slot 2 as a boolean for useWorldSpace.
			bool useWorldSpace = LuaDLL.luaL_checkboolean(L, 2);
			lineRenderer.useWorldSpace = useWorldSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index useWorldSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_numCornerVertices(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// The cast truncates toward zero in the same way, so 4.5 becomes 4 corner vertices.
			int numCornerVertices = (int)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.numCornerVertices = numCornerVertices;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numCornerVertices on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_numCapVertices(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// The cap vertex count is read and truncated with the same int cast as
			// numCornerVertices.
			int numCapVertices = (int)LuaDLL.luaL_checknumber(L, 2);
			lineRenderer.numCapVertices = numCapVertices;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index numCapVertices on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_textureMode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LineRenderer lineRenderer = (UnityEngine.LineRenderer)obj;
			// CheckObject type-checks slot 2 as LineTextureMode, and the cast unboxes the result
			// into the enum.
			LineTextureMode textureMode = (LineTextureMode)ToLua.CheckObject(L, 2, typeof(LineTextureMode));
			lineRenderer.textureMode = textureMode;
			return 0;
		}
		catch (Exception e)
		{
			// The same handler pattern as the getters applies here: a nil receiver is reported as
			// indexing textureMode on a nil value.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index textureMode on a nil value");
		}
	}
}

/*
 * Exposes ResData to Lua scripts through a tolua binding. Register builds the Lua class table and
 * binds each Lua-visible name to a static callback. Those callbacks move values between the Lua
 * stack and ResData members. Each callback reads arguments from numbered stack slots, calls or
 * accesses the ResData member, pushes any result and returns how many values it pushed. Exceptions
 * are caught and handed to toluaL_exception so they surface as Lua errors instead of unwinding
 * through native code. Instance accessors take the object from slot 1 and a new value from slot 2,
 * while the accessors for the two static fields, enabled_targetDispose and flag1, never read slot
 * 1.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Holds only static members and keeps no state of its own; all per-object state lives in the
/// ResData instances that arrive as stack arguments.
/// </summary>
public class ResDataWrap
{
	/// <summary>
	/// Builds the Lua-side ResData class on L. BeginClass opens the class with object as its base
	/// and EndClass closes it, so every RegFunction and RegVar call must sit between the two.
	/// RegFunction names become callable methods, and each RegVar pairs a getter and setter so
	/// scripts can use field syntax such as res.url = "x".
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ResData), typeof(object), null);
		L.RegFunction("setAsset", setAsset);
		L.RegFunction("loadABComplete", loadABComplete);
		L.RegFunction("getAsset", getAsset);
		L.RegFunction("LoadAssetAsync", LoadAssetAsync);
		L.RegFunction("LoadAsset", LoadAsset);
		L.RegFunction("logs", logs);
		L.RegFunction("disposeResData", disposeResData);
		L.RegFunction("disposeAB", disposeAB);
		// New is the Lua constructor, called as ResData.New() with a dot, so no self argument
		// lands on the stack.
		L.RegFunction("New", _CreateResData);
		// __tostring is a metamethod, so Lua's tostring(res) is answered by ToLua.op_ToString
		// rather than by any ResData member listed here.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("loadFromAB", get_loadFromAB, set_loadFromAB);
		L.RegVar("avoidTime", get_avoidTime, set_avoidTime);
		L.RegVar("fromAssetLoader", get_fromAssetLoader, set_fromAssetLoader);
		L.RegVar("unloadAB", get_unloadAB, set_unloadAB);
		L.RegVar("async", get_async, set_async);
		L.RegVar("target", get_target, set_target);
		L.RegVar("data", get_data, set_data);
		L.RegVar("gameObj", get_gameObj, set_gameObj);
		L.RegVar("assetEnd", get_assetEnd, set_assetEnd);
		L.RegVar("loaderStep1_end", get_loaderStep1_end, set_loaderStep1_end);
		L.RegVar("updateVerFile_id", get_updateVerFile_id, set_updateVerFile_id);
		L.RegVar("assetTexure", get_assetTexure, set_assetTexure);
		L.RegVar("wwwloader", get_wwwloader, set_wwwloader);
		L.RegVar("webRequest", get_webRequest, set_webRequest);
		L.RegVar("assetText", get_assetText, set_assetText);
		L.RegVar("assetClip", get_assetClip, set_assetClip);
		L.RegVar("isHttp", get_isHttp, set_isHttp);
		L.RegVar("u3dObj", get_u3dObj, set_u3dObj);
		L.RegVar("gameobject", get_gameobject, set_gameobject);
		L.RegVar("destroyOnChangeScene", get_destroyOnChangeScene, set_destroyOnChangeScene);
		L.RegVar("scene", get_scene, set_scene);
		L.RegVar("atlas", get_atlas, set_atlas);
		L.RegVar("type", get_type, set_type);
		L.RegVar("isSwf", get_isSwf, set_isSwf);
		L.RegVar("loadScene", get_loadScene, set_loadScene);
		// enabled_targetDispose and flag1 are static on ResData; their accessors ignore the
		// instance, so a value written through one object is what every other object reads back.
		L.RegVar("enabled_targetDispose", get_enabled_targetDispose, set_enabled_targetDispose);
		L.RegVar("poolSign", get_poolSign, set_poolSign);
		L.RegVar("flag1", get_flag1, set_flag1);
		L.RegVar("url", get_url, set_url);
		L.RegVar("assetId", get_assetId, set_assetId);
		L.RegVar("asset", get_asset, set_asset);
		// Passing null as the setter leaves resIdNoScene readable only; there is no
		// set_resIdNoScene callback below.
		L.RegVar("resIdNoScene", get_resIdNoScene, null);
		L.EndClass();
	}

	/// <summary>
	/// Constructs a ResData for ResData.New. lua_gettop counts the arguments, and only an empty
	/// call is accepted: ResData.New(x) reaches luaL_throw and raises the listed message instead of
	/// ignoring x. On success the new object is pushed and 1 is returned, the number of values
	/// handed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateResData(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				ResData o = new ResData();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ResData.New");
			}
		}
		catch (Exception e)
		{
			// An exception thrown by the ResData constructor becomes a Lua error here, and the int
			// from toluaL_exception is returned as the callback's result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Lua call res:setAsset(bundle). The colon syntax supplies res as argument 1, which is why
	/// CheckArgsCount demands exactly 2. Calling with a dot and no self, or adding an extra
	/// argument, raises an arity error before ResData is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			// The typeof(AssetBundle) form raises a Lua type error when slot 2 holds some other
			// kind of object.
			AssetBundle asset = (AssetBundle)ToLua.CheckObject(L, 2, typeof(AssetBundle));
			resData.setAsset(asset);
			// Nothing was pushed, so 0 tells Lua the call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Same two-argument shape as setAsset, handing the bundle to ResData.loadABComplete; what
	/// distinguishes the two calls is decided inside ResData, not in this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int loadABComplete(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			AssetBundle ab = (AssetBundle)ToLua.CheckObject(L, 2, typeof(AssetBundle));
			resData.loadABComplete(ab);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes only self and returns ResData.getAsset(). PushSealed pushes the result as an
	/// AssetBundle, the same type the asset field getter uses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			AssetBundle asset = resData.getAsset();
			ToLua.PushSealed<AssetBundle>(L, asset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// A Lua call res:LoadAssetAsync(name, T) counts as three arguments: self, the asset name read
	/// by CheckString, and a System.Type read by CheckMonoType. The AssetBundleRequest from ResData
	/// is pushed back so the script keeps a handle on the pending load.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetAsync(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			AssetBundleRequest assetBundleRequest = resData.LoadAssetAsync(assetName, type);
			ToLua.PushSealed<AssetBundleRequest>(L, assetBundleRequest);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Synchronous counterpart of LoadAssetAsync with the same three slots. The result is declared
	/// as the base UnityEngine.Object, so it goes out through the general ToLua.Push instead of a
	/// sealed push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAsset(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			Type type = ToLua.CheckMonoType(L, 3);
			UnityEngine.Object obj = resData.LoadAsset(assetName, type);
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns ResData.logs() as a Lua string via lua_pushstring, the call this class uses for
	/// every string result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int logs(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			string value = resData.logs();
			LuaDLL.lua_pushstring(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Takes self plus a ResLoadAssetBundle in slot 2, both type-checked. The bool from
	/// ResData.disposeResData comes back as a Lua boolean, so a script can branch on it, as in if
	/// res:disposeResData(loader) then ... end.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int disposeResData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			ResLoadAssetBundle res = (ResLoadAssetBundle)ToLua.CheckObject<ResLoadAssetBundle>(L, 2);
			bool value = resData.disposeResData(res);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Only self is passed, and the call returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int disposeAB(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResData resData = (ResData)ToLua.CheckObject<ResData>(L, 1);
			resData.disposeAB();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Field getter for res.loadFromAB. ToObject reads slot 1 without checking its type, and the
	/// direct cast enforces ResData. A wrong type throws InvalidCastException, and a nil slot
	/// leaves resData null so the field read throws NullReferenceException; either is caught below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadFromAB(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool loadFromAB = resData.loadFromAB;
			LuaDLL.lua_pushboolean(L, loadFromAB);
			result = 1;
		}
		catch (Exception e)
		{
			// o is assigned before the cast, so it still holds whatever slot 1 contained when the
			// cast or field read fails. It is passed together with the nil-index message so the
			// error handler has both the receiver and the text.
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadFromAB on a nil value");
		}
		return result;
	}

	/// <summary>
	/// avoidTime is a float widened to a Lua number by lua_pushnumber. That widening is exact,
	/// unlike the narrowing done in set_avoidTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_avoidTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			float avoidTime = resData.avoidTime;
			LuaDLL.lua_pushnumber(L, avoidTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index avoidTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fromAssetLoader(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool fromAssetLoader = resData.fromAssetLoader;
			LuaDLL.lua_pushboolean(L, fromAssetLoader);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAssetLoader on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Read-only view of the unloadAB flag. The binding only reports it; any effect on bundles
	/// happens in ResData's own methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unloadAB(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool unloadAB = resData.unloadAB;
			LuaDLL.lua_pushboolean(L, unloadAB);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index unloadAB on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_async(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool async = resData.async;
			LuaDLL.lua_pushboolean(L, async);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index async on a nil value");
		}
		return result;
	}

	/// <summary>
	/// target is typed object, so ToLua.Push chooses how to represent it on the Lua stack from the
	/// value's runtime type, not from a fixed declared type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_target(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			object target = resData.target;
			ToLua.Push(L, target);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Returns the data field through the same untyped push as get_target. set_data stores whatever
	/// Lua value it is given via ToVarObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_data(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			object data = resData.data;
			ToLua.Push(L, data);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
		return result;
	}

	/// <summary>
	/// gameObj and u3dObj are declared as UnityEngine.Object and go through ToLua.Push. gameobject,
	/// declared GameObject, uses PushSealed further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameObj(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityEngine.Object gameObj = resData.gameObj;
			ToLua.Push(L, gameObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObj on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean fields are pushed with lua_pushboolean, so Lua always receives true or false here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetEnd(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool assetEnd = resData.assetEnd;
			LuaDLL.lua_pushboolean(L, assetEnd);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Exposes loaderStep1_end with the same boolean push. Lua can also write it through
	/// set_loaderStep1_end, so the flag is shared state between scripts and ResData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loaderStep1_end(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool loaderStep1_end = resData.loaderStep1_end;
			LuaDLL.lua_pushboolean(L, loaderStep1_end);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loaderStep1_end on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_updateVerFile_id(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string updateVerFile_id = resData.updateVerFile_id;
			LuaDLL.lua_pushstring(L, updateVerFile_id);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index updateVerFile_id on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Texture2D, WWW, UnityWebRequest, AudioClip, GameObject and AssetBundle fields are all pushed
	/// with PushSealed under their declared type. Their setters check the incoming value with the
	/// CheckObject(L, 2, typeof(...)) form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetTexure(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			Texture2D assetTexure = resData.assetTexure;
			ToLua.PushSealed<Texture2D>(L, assetTexure);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetTexure on a nil value");
		}
		return result;
	}

	/// <summary>
	/// wwwloader and webRequest are reference types, so Lua receives the very request objects
	/// ResData holds, not copies of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_wwwloader(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			WWW wwwloader = resData.wwwloader;
			ToLua.PushSealed<WWW>(L, wwwloader);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index wwwloader on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_webRequest(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityWebRequest webRequest = resData.webRequest;
			ToLua.PushSealed<UnityWebRequest>(L, webRequest);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index webRequest on a nil value");
		}
		return result;
	}

	/// <summary>
	/// assetText reaches Lua as a Lua string; set_assetText writes the field back through
	/// CheckString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetText(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string assetText = resData.assetText;
			LuaDLL.lua_pushstring(L, assetText);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetClip(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			AudioClip assetClip = resData.assetClip;
			ToLua.PushSealed<AudioClip>(L, assetClip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetClip on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isHttp(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool isHttp = resData.isHttp;
			LuaDLL.lua_pushboolean(L, isHttp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index isHttp on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_u3dObj(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityEngine.Object u3dObj = resData.u3dObj;
			ToLua.Push(L, u3dObj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index u3dObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameobject(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			GameObject gameobject = resData.gameobject;
			ToLua.PushSealed<GameObject>(L, gameobject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index gameobject on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_destroyOnChangeScene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool destroyOnChangeScene = resData.destroyOnChangeScene;
			LuaDLL.lua_pushboolean(L, destroyOnChangeScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyOnChangeScene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string scene = resData.scene;
			LuaDLL.lua_pushstring(L, scene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atlas(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string atlas = resData.atlas;
			LuaDLL.lua_pushstring(L, atlas);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// type is an int pushed with lua_pushinteger. Note that set_type truncates any fractional
	/// number before storing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			int type = resData.type;
			LuaDLL.lua_pushinteger(L, type);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isSwf(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool isSwf = resData.isSwf;
			LuaDLL.lua_pushboolean(L, isSwf);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwf on a nil value");
		}
		return result;
	}

	/// <summary>
	/// ResLoadScene is pushed with PushObject, the same call _CreateResData uses for a new ResData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadScene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			ResLoadScene loadScene = resData.loadScene;
			ToLua.PushObject(L, loadScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadScene on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Static field: no instance is taken from slot 1, so there is no receiver to report and the
	/// plain toluaL_exception overload is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled_targetDispose(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, ResData.enabled_targetDispose);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolSign(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string poolSign = resData.poolSign;
			LuaDLL.lua_pushstring(L, poolSign);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index poolSign on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads the static ResData.flag1 in the same way; there is one value shared across all ResData
	/// objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flag1(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushboolean(L, ResData.flag1);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// url and assetId are plain string fields; the binding passes them through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_url(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string url = resData.url;
			LuaDLL.lua_pushstring(L, url);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetId(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string assetId = resData.assetId;
			LuaDLL.lua_pushstring(L, assetId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetId on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_asset(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			AssetBundle asset = resData.asset;
			ToLua.PushSealed<AssetBundle>(L, asset);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index asset on a nil value");
		}
		return result;
	}

	/// <summary>
	/// This getter is the only accessor for resIdNoScene, so a Lua assignment to it never reaches
	/// ResData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resIdNoScene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string resIdNoScene = resData.resIdNoScene;
			LuaDLL.lua_pushstring(L, resIdNoScene);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index resIdNoScene on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Field setter for res.loadFromAB = v, where Lua supplies the object in slot 1 and v in slot
	/// 2. luaL_checkboolean raises unless slot 2 holds a Lua boolean, so res.loadFromAB = 1 is an
	/// error rather than true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadFromAB(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool loadFromAB = LuaDLL.luaL_checkboolean(L, 2);
			resData.loadFromAB = loadFromAB;
			// Setters push nothing, so they return 0.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadFromAB on a nil value");
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber yields a double that is narrowed to float, which loses precision. Writing
	/// 0.1 stores the nearest float, about 0.100000001, and that is what get_avoidTime returns.
	/// Doubles beyond float range become positive or negative infinity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_avoidTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			float avoidTime = (float)LuaDLL.luaL_checknumber(L, 2);
			resData.avoidTime = avoidTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index avoidTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fromAssetLoader(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool fromAssetLoader = LuaDLL.luaL_checkboolean(L, 2);
			resData.fromAssetLoader = fromAssetLoader;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index fromAssetLoader on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unloadAB(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool unloadAB = LuaDLL.luaL_checkboolean(L, 2);
			resData.unloadAB = unloadAB;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index unloadAB on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_async(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool async = LuaDLL.luaL_checkboolean(L, 2);
			resData.async = async;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index async on a nil value");
		}
		return result;
	}

	/// <summary>
	/// ToVarObject converts whatever sits in slot 2 into a CLR object without a type check, so
	/// target accepts any Lua value, and nil stores null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_target(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			object target = ToLua.ToVarObject(L, 2);
			resData.target = target;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index target on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same untyped conversion as set_target; data keeps whatever the script assigns until it is
	/// overwritten.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_data(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			object data = ToLua.ToVarObject(L, 2);
			resData.data = data;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The generic CheckObject requires a UnityEngine.Object in slot 2 and raises a Lua error for
	/// other values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameObj(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityEngine.Object gameObj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			resData.gameObj = gameObj;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetEnd(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool assetEnd = LuaDLL.luaL_checkboolean(L, 2);
			resData.assetEnd = assetEnd;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetEnd on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loaderStep1_end(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool loaderStep1_end = LuaDLL.luaL_checkboolean(L, 2);
			resData.loaderStep1_end = loaderStep1_end;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loaderStep1_end on a nil value");
		}
		return result;
	}

	/// <summary>
	/// CheckString reads slot 2 as a string and raises a Lua error when the value cannot be read as
	/// one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateVerFile_id(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string updateVerFile_id = ToLua.CheckString(L, 2);
			resData.updateVerFile_id = updateVerFile_id;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index updateVerFile_id on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The cast after CheckObject cannot fail for a value that passed the typeof(Texture2D) check,
	/// so a wrong type is reported as a Lua type error, not an InvalidCastException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetTexure(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			Texture2D assetTexure = (Texture2D)ToLua.CheckObject(L, 2, typeof(Texture2D));
			resData.assetTexure = assetTexure;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetTexure on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_wwwloader(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			WWW wwwloader = (WWW)ToLua.CheckObject(L, 2, typeof(WWW));
			resData.wwwloader = wwwloader;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index wwwloader on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores a UnityWebRequest reference; the same object is then visible to both ResData and the
	/// script that assigned it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_webRequest(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityWebRequest webRequest = (UnityWebRequest)ToLua.CheckObject(L, 2, typeof(UnityWebRequest));
			resData.webRequest = webRequest;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index webRequest on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetText(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string assetText = ToLua.CheckString(L, 2);
			resData.assetText = assetText;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetText on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetClip(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			AudioClip assetClip = (AudioClip)ToLua.CheckObject(L, 2, typeof(AudioClip));
			resData.assetClip = assetClip;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetClip on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isHttp(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool isHttp = LuaDLL.luaL_checkboolean(L, 2);
			resData.isHttp = isHttp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index isHttp on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_u3dObj(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			UnityEngine.Object u3dObj = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			resData.u3dObj = u3dObj;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index u3dObj on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Requires a GameObject specifically, unlike set_gameObj and set_u3dObj, which take any
	/// UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameobject(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			GameObject gameobject = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			resData.gameobject = gameobject;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index gameobject on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_destroyOnChangeScene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool destroyOnChangeScene = LuaDLL.luaL_checkboolean(L, 2);
			resData.destroyOnChangeScene = destroyOnChangeScene;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index destroyOnChangeScene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string scene = ToLua.CheckString(L, 2);
			resData.scene = scene;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atlas(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string atlas = ToLua.CheckString(L, 2);
			resData.atlas = atlas;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber returns a double and the cast truncates toward zero. res.type = 3.9 stores
	/// 3 and res.type = -2.5 stores -2, so a fractional part is dropped, not rejected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			resData.type = type;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isSwf(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			bool isSwf = LuaDLL.luaL_checkboolean(L, 2);
			resData.isSwf = isSwf;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwf on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Requires a ResLoadScene in slot 2; get_loadScene hands the same reference back with
	/// PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadScene(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			ResLoadScene loadScene = (ResLoadScene)ToLua.CheckObject<ResLoadScene>(L, 2);
			resData.loadScene = loadScene;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index loadScene on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Static setter: slot 1 is never read, and the new value comes from slot 2, the same slot the
	/// instance setters use. Writing it changes the value every ResData sees at once.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled_targetDispose(IntPtr L)
	{
		int result;
		try
		{
			bool enabled_targetDispose = LuaDLL.luaL_checkboolean(L, 2);
			ResData.enabled_targetDispose = enabled_targetDispose;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolSign(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string poolSign = ToLua.CheckString(L, 2);
			resData.poolSign = poolSign;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index poolSign on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same pattern for the static flag1; a Lua boolean is required in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_flag1(IntPtr L)
	{
		int result;
		try
		{
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			ResData.flag1 = flag;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Writes url with no validation in the binding; any string accepted by CheckString is stored
	/// as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_url(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string url = ToLua.CheckString(L, 2);
			resData.url = url;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetId(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			string assetId = ToLua.CheckString(L, 2);
			resData.assetId = assetId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index assetId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Writes the asset field directly. Scripts can also hand over a bundle with the setAsset
	/// method registered above, which runs ResData's own code instead of a plain field assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_asset(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			ResData resData = (ResData)o;
			AssetBundle asset = (AssetBundle)ToLua.CheckObject(L, 2, typeof(AssetBundle));
			resData.asset = asset;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, o, "attempt to index asset on a nil value");
		}
		return result;
	}
}

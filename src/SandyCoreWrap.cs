/// <summary>
/// Exposes SandyCore to Lua through ToLua. Each private static method is a Lua-callable callback:
/// it reads its arguments from the Lua stack at L, calls or touches the matching SandyCore member,
/// pushes any result, and returns how many values it pushed. Register opens a class table for
/// SandyCore and creates each callback delegate once into its fn_ field. It then binds the
/// callbacks under Lua names, pairing a getter with a setter for each field, or with null where Lua
/// may only read. Only popupwin and modelLocator are instance members; the others are static, and
/// their accessors ignore the receiver.
/// </summary>
public class SandyCoreWrap
{
	/// <summary>
	/// Delegate cache used only by Register. Each field holds the LuaCSFunction built for one
	/// callback. The delegate stays referenced by managed code for as long as native Lua code holds
	/// a pointer to it. The null checks in Register reuse an existing delegate when registration
	/// runs again.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_getBattleSkyBox;
	private static LuaInterface.LuaCSFunction fn_initAll;
	private static LuaInterface.LuaCSFunction fn_copyPopAnim;
	private static LuaInterface.LuaCSFunction fn_getdelObjs;
	private static LuaInterface.LuaCSFunction fn_getKey;
	/// <summary>
	/// Holds _CreateSandyCore, which Register binds under the Lua name "New" rather than under its
	/// own method name.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_New;
	/// <summary>
	/// Holds ToLua.op_ToString, a library callback that Register binds as the __tostring
	/// metamethod. No method in this class backs it.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_ToString;
	/// <summary>
	/// The get/set pairs from here through TaskState_flag back read-write Lua fields. Each getter
	/// pushes the current value, and each setter takes the new value from stack slot 2.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_get_inited;
	private static LuaInterface.LuaCSFunction fn_set_inited;
	private static LuaInterface.LuaCSFunction fn_get_testHotUpdate;
	private static LuaInterface.LuaCSFunction fn_set_testHotUpdate;
	private static LuaInterface.LuaCSFunction fn_get_noNeedUpdate;
	private static LuaInterface.LuaCSFunction fn_set_noNeedUpdate;
	private static LuaInterface.LuaCSFunction fn_get_loadResoucesFromAB;
	private static LuaInterface.LuaCSFunction fn_set_loadResoucesFromAB;
	private static LuaInterface.LuaCSFunction fn_get_uiCamera;
	private static LuaInterface.LuaCSFunction fn_set_uiCamera;
	private static LuaInterface.LuaCSFunction fn_get_battleMiddleCam;
	private static LuaInterface.LuaCSFunction fn_set_battleMiddleCam;
	private static LuaInterface.LuaCSFunction fn_get_battleMiddleCam2;
	private static LuaInterface.LuaCSFunction fn_set_battleMiddleCam2;
	private static LuaInterface.LuaCSFunction fn_get_battleSkyBox;
	private static LuaInterface.LuaCSFunction fn_set_battleSkyBox;
	private static LuaInterface.LuaCSFunction fn_get_battleMiddleCamAnim;
	private static LuaInterface.LuaCSFunction fn_set_battleMiddleCamAnim;
	private static LuaInterface.LuaCSFunction fn_get_battleCamAir;
	private static LuaInterface.LuaCSFunction fn_set_battleCamAir;
	private static LuaInterface.LuaCSFunction fn_get_clearCam;
	private static LuaInterface.LuaCSFunction fn_set_clearCam;
	private static LuaInterface.LuaCSFunction fn_get_trailCam;
	private static LuaInterface.LuaCSFunction fn_set_trailCam;
	private static LuaInterface.LuaCSFunction fn_get_trailObj;
	private static LuaInterface.LuaCSFunction fn_set_trailObj;
	private static LuaInterface.LuaCSFunction fn_get_popSceneCam;
	private static LuaInterface.LuaCSFunction fn_set_popSceneCam;
	private static LuaInterface.LuaCSFunction fn_get_renderCam1;
	private static LuaInterface.LuaCSFunction fn_set_renderCam1;
	private static LuaInterface.LuaCSFunction fn_get_renderCam2;
	private static LuaInterface.LuaCSFunction fn_set_renderCam2;
	private static LuaInterface.LuaCSFunction fn_get_renderCam3;
	private static LuaInterface.LuaCSFunction fn_set_renderCam3;
	private static LuaInterface.LuaCSFunction fn_get_battleCamContainer;
	private static LuaInterface.LuaCSFunction fn_set_battleCamContainer;
	private static LuaInterface.LuaCSFunction fn_get_skybox;
	private static LuaInterface.LuaCSFunction fn_set_skybox;
	private static LuaInterface.LuaCSFunction fn_get_battleCamContainerBase;
	private static LuaInterface.LuaCSFunction fn_set_battleCamContainerBase;
	private static LuaInterface.LuaCSFunction fn_get_game;
	private static LuaInterface.LuaCSFunction fn_set_game;
	private static LuaInterface.LuaCSFunction fn_get_light;
	private static LuaInterface.LuaCSFunction fn_set_light;
	private static LuaInterface.LuaCSFunction fn_get_mainSocketManager;
	private static LuaInterface.LuaCSFunction fn_set_mainSocketManager;
	private static LuaInterface.LuaCSFunction fn_get_chatSocketManager;
	private static LuaInterface.LuaCSFunction fn_set_chatSocketManager;
	private static LuaInterface.LuaCSFunction fn_get_popupwin;
	private static LuaInterface.LuaCSFunction fn_set_popupwin;
	private static LuaInterface.LuaCSFunction fn_get_modelLocator;
	private static LuaInterface.LuaCSFunction fn_set_modelLocator;
	private static LuaInterface.LuaCSFunction fn_get_soundObj;
	private static LuaInterface.LuaCSFunction fn_set_soundObj;
	private static LuaInterface.LuaCSFunction fn_get_showLoadProgressBool;
	private static LuaInterface.LuaCSFunction fn_set_showLoadProgressBool;
	private static LuaInterface.LuaCSFunction fn_get_httpVersion;
	private static LuaInterface.LuaCSFunction fn_set_httpVersion;
	private static LuaInterface.LuaCSFunction fn_get_clientVersion;
	private static LuaInterface.LuaCSFunction fn_set_clientVersion;
	private static LuaInterface.LuaCSFunction fn_get_packclientVersion;
	private static LuaInterface.LuaCSFunction fn_set_packclientVersion;
	private static LuaInterface.LuaCSFunction fn_get_patches;
	private static LuaInterface.LuaCSFunction fn_set_patches;
	private static LuaInterface.LuaCSFunction fn_get_uiRoot;
	private static LuaInterface.LuaCSFunction fn_set_uiRoot;
	private static LuaInterface.LuaCSFunction fn_get_popAnim;
	private static LuaInterface.LuaCSFunction fn_set_popAnim;
	private static LuaInterface.LuaCSFunction fn_get_renderLevel;
	private static LuaInterface.LuaCSFunction fn_set_renderLevel;
	private static LuaInterface.LuaCSFunction fn_get_s_bFreshmanHelp;
	private static LuaInterface.LuaCSFunction fn_set_s_bFreshmanHelp;
	private static LuaInterface.LuaCSFunction fn_get_delObjs;
	private static LuaInterface.LuaCSFunction fn_set_delObjs;
	private static LuaInterface.LuaCSFunction fn_get_haveRoled;
	private static LuaInterface.LuaCSFunction fn_set_haveRoled;
	private static LuaInterface.LuaCSFunction fn_get_haveRoled2;
	private static LuaInterface.LuaCSFunction fn_set_haveRoled2;
	private static LuaInterface.LuaCSFunction fn_get_timerNum1;
	private static LuaInterface.LuaCSFunction fn_set_timerNum1;
	private static LuaInterface.LuaCSFunction fn_get_timerNum2;
	private static LuaInterface.LuaCSFunction fn_set_timerNum2;
	private static LuaInterface.LuaCSFunction fn_get_reportId1;
	private static LuaInterface.LuaCSFunction fn_set_reportId1;
	private static LuaInterface.LuaCSFunction fn_get_reportId2;
	private static LuaInterface.LuaCSFunction fn_set_reportId2;
	/// <summary>
	/// Backs the Lua field "_clearMemSpeed", which is read-write. It is a separate SandyCore member
	/// from "clearMemSpeed", whose delegate is declared last and has no setter.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_get__clearMemSpeed;
	private static LuaInterface.LuaCSFunction fn_set__clearMemSpeed;
	private static LuaInterface.LuaCSFunction fn_get_disposeTime1;
	private static LuaInterface.LuaCSFunction fn_set_disposeTime1;
	private static LuaInterface.LuaCSFunction fn_get_disposeTime2;
	private static LuaInterface.LuaCSFunction fn_set_disposeTime2;
	private static LuaInterface.LuaCSFunction fn_get_byteArrayBuf_flag;
	private static LuaInterface.LuaCSFunction fn_set_byteArrayBuf_flag;
	private static LuaInterface.LuaCSFunction fn_get_byteArrayData_flag;
	private static LuaInterface.LuaCSFunction fn_set_byteArrayData_flag;
	private static LuaInterface.LuaCSFunction fn_get_byteArrayData_flag2;
	private static LuaInterface.LuaCSFunction fn_set_byteArrayData_flag2;
	private static LuaInterface.LuaCSFunction fn_get_eventDispatcher_float;
	private static LuaInterface.LuaCSFunction fn_set_eventDispatcher_float;
	private static LuaInterface.LuaCSFunction fn_get_monoCache_flag;
	private static LuaInterface.LuaCSFunction fn_set_monoCache_flag;
	private static LuaInterface.LuaCSFunction fn_get_luaState_flag;
	private static LuaInterface.LuaCSFunction fn_set_luaState_flag;
	private static LuaInterface.LuaCSFunction fn_get_RequestMessageQueueBool;
	private static LuaInterface.LuaCSFunction fn_set_RequestMessageQueueBool;
	private static LuaInterface.LuaCSFunction fn_get_luastateBool;
	private static LuaInterface.LuaCSFunction fn_set_luastateBool;
	private static LuaInterface.LuaCSFunction fn_get_TaskState_flag;
	private static LuaInterface.LuaCSFunction fn_set_TaskState_flag;
	/// <summary>
	/// From here to the end there is only a getter per name. Register passes null as the setter for
	/// these fields, so Lua code can read them but cannot assign them.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_get_instance;
	private static LuaInterface.LuaCSFunction fn_get_forcePC;
	private static LuaInterface.LuaCSFunction fn_get_IsTest;
	private static LuaInterface.LuaCSFunction fn_get_isTest2;
	private static LuaInterface.LuaCSFunction fn_get_isTest3;
	private static LuaInterface.LuaCSFunction fn_get_useNewLuaLoader;
	/// <summary>
	/// Backs the Lua field "clearMemSpeed", which has no setter. Its writable neighbour is
	/// "_clearMemSpeed", with a leading underscore.
	/// </summary>
	private static LuaInterface.LuaCSFunction fn_get_clearMemSpeed;
	/// <summary>
	/// Backs SandyCore.New in Lua. It accepts a call only when nothing is on the stack. It then
	/// builds a SandyCore with the parameterless constructor and returns 1 for the one object it
	/// pushed. The attribute marks the static method as a native callback, which ahead-of-time
	/// builds need before Lua can call it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSandyCore(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of stack slots, which at entry is the argument count.
			// SandyCore.New() gives 0 and builds the object. SandyCore.New(5) gives 1, or a colon
			// call gives 1 because the class table is passed, and either falls through to the
			// throw.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				SandyCore sandyCore = new SandyCore();
				// PushObject wraps the new managed object as Lua userdata that carries SandyCore's
				// class table. Lua code can then call its instance members, such as initAll, with
				// colon syntax.
				LuaInterface.ToLua.PushObject(L, sandyCore);
				return 1;
			}
			// This is reached only when arguments were supplied. The message names the constructor
			// so the Lua error points at the bad New call. The int from luaL_throw becomes the
			// callback's return value.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SandyCore.New");
		}
		catch (System.Exception e)
		{
			// Converts any exception from the SandyCore constructor into a Lua error. The null
			// third argument means there is no receiver object to report alongside it.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps the static SandyCore.getBattleSkyBox for Lua. Returns 1 because the Skybox it gets
	/// back is the single value pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getBattleSkyBox(System.IntPtr L)
	{
		try
		{
			// Requires an empty stack, so Lua must call SandyCore.getBattleSkyBox() with a dot. A
			// colon call passes the class table as a hidden first argument, making the count 1,
			// and CheckArgsCount raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Skybox result = SandyCore.getBattleSkyBox();
			// PushSealed is used because Skybox is a sealed Unity type, so the value can be pushed
			// with that exact type's metatable.
			LuaInterface.ToLua.PushSealed<UnityEngine.Skybox>(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps the instance method initAll. Lua must call it on a SandyCore object with colon syntax,
	/// for example core:initAll(), so the receiver fills the one expected slot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int initAll(System.IntPtr L)
	{
		try
		{
			// Exactly one value is allowed: the receiver. core.initAll() leaves the stack empty
			// (count 0), and core:initAll(x) makes it 2. Both fail here before initAll runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject<SandyCore> checks that slot 1 holds SandyCore userdata and raises a Lua
			// error otherwise. Calling initAll on a table or a number therefore never reaches the
			// C# method.
			SandyCore sandyCore = (SandyCore)LuaInterface.ToLua.CheckObject<SandyCore>(L, 1);
			sandyCore.initAll();
			// initAll returns nothing, so nothing is pushed and the callback reports zero results
			// to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps the static SandyCore.copyPopAnim. It takes one argument, an Animation, and returns
	/// nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int copyPopAnim(System.IntPtr L)
	{
		try
		{
			// Exactly one value is allowed, so Lua must call SandyCore.copyPopAnim(anim) with a
			// dot. A colon call adds the class table and makes the count 2.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The overload that takes a Type checks that slot 1 holds an Animation. The result
			// comes back as object, hence the explicit cast.
			UnityEngine.Animation animation = (UnityEngine.Animation)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Animation));
			SandyCore.copyPopAnim(animation);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps the static SandyCore.getdelObjs. It takes no arguments and pushes the Transform it
	/// returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getdelObjs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Transform obj = SandyCore.getdelObjs();
			// The cast to UnityEngine.Object selects ToLua's Push overload for Unity objects
			// rather than the one for plain managed objects.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wraps the static SandyCore.getKey. The returned string goes back to Lua unchanged as a Lua
	/// string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getKey(System.IntPtr L)
	{
		try
		{
			// Requires a dot call with no arguments, like the other static method wrappers here.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string s = SandyCore.getKey();
			// lua_pushstring copies the C# string onto the Lua stack as a native Lua string, not
			// as userdata.
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter that RegVar binds to "inited". The value is static on SandyCore, so the receiver in
	/// slot 1 is never read and SandyCore.inited gives the same result as reading it through an
	/// instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_inited(System.IntPtr L)
	{
		try
		{
			// lua_pushboolean turns the C# bool into a Lua boolean, so Lua tests see true or false
			// rather than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.inited);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "testHotUpdate". It reads the static bool and pushes it as a Lua boolean without
	/// looking at any stack argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_testHotUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.testHotUpdate);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "noNeedUpdate". Like the other bool getters, it returns 1 for the single boolean
	/// it pushes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_noNeedUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.noNeedUpdate);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "loadResoucesFromAB". The Lua field name keeps the C# member's spelling exactly,
	/// so Lua code must use that spelling too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loadResoucesFromAB(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.loadResoucesFromAB);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "uiCamera". It pushes the static Camera through PushSealed because Camera is
	/// sealed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uiCamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.uiCamera);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleMiddleCam". It pushes the static Camera reference held on SandyCore.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleMiddleCam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.battleMiddleCam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleMiddleCam2". The field is a SandyCamera, and the cast to
	/// UnityEngine.Object compiles only because that type derives from it. The cast also routes the
	/// push through the Unity-object overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleMiddleCam2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)SandyCore.battleMiddleCam2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the static field "battleSkyBox". It is separate from the getBattleSkyBox method
	/// wrapper above, which calls a method instead of reading the field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleSkyBox(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Skybox>(L, SandyCore.battleSkyBox);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleMiddleCamAnim". Animator is sealed, so it goes through PushSealed like the
	/// cameras.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleMiddleCamAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Animator>(L, SandyCore.battleMiddleCamAnim);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleCamAir". The field is a Transform and is pushed through the
	/// UnityEngine.Object overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleCamAir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)SandyCore.battleCamAir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "clearCam". It pushes the static Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_clearCam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.clearCam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "trailCam". It pushes the static Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trailCam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.trailCam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "trailObj". GameObject is sealed, so PushSealed is used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trailObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, SandyCore.trailObj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "popSceneCam". It pushes the static Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_popSceneCam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.popSceneCam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "renderCam1". It is one of three separate static Camera fields, each with its own
	/// getter and setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderCam1(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.renderCam1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "renderCam2". It pushes the static Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderCam2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.renderCam2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "renderCam3". It pushes the static Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderCam3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Camera>(L, SandyCore.renderCam3);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleCamContainer". It pushes the static GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleCamContainer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, SandyCore.battleCamContainer);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "skybox". This is a static Skybox field separate from battleSkyBox, and the two
	/// are read and written independently.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skybox(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Skybox>(L, SandyCore.skybox);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "battleCamContainerBase". It pushes the static GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_battleCamContainerBase(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, SandyCore.battleCamContainerBase);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "game". The field is a SandyGame, and the cast shows that type derives from
	/// UnityEngine.Object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_game(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)SandyCore.game);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "light". Light is sealed, so it is pushed through PushSealed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_light(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Light>(L, SandyCore.light);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "mainSocketManager". PushObject is used, not the Unity overloads, so the value is
	/// pushed as a plain managed object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mainSocketManager(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.mainSocketManager);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "chatSocketManager". It has the same type as mainSocketManager but is a separate
	/// static field, with its own getter and setter pair.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_chatSocketManager(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.chatSocketManager);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the instance field popupwin. Unlike the static accessors, it needs the SandyCore
	/// object, so Lua must read core.popupwin on an instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_popupwin(System.IntPtr L)
	{
		// Declared outside the try so the catch block can pass along whatever receiver slot 1
		// produced, including null when it was nil.
		object result = null;
		try
		{
			// ToObject returns the managed object behind slot 1 without checking its type. The
			// next line's cast enforces SandyCore, and a non-SandyCore object throws
			// InvalidCastException into the catch.
			result = LuaInterface.ToLua.ToObject(L, 1);
			SandyCore sandyCore = (SandyCore)result;
			// With a nil receiver, sandyCore is null here and reading popupwin throws. The catch
			// then reports it using the message below.
			SandyPopupwinManager popupwin = sandyCore.popupwin;
			LuaInterface.ToLua.PushObject(L, popupwin);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passes the receiver and a fixed message to toluaL_exception, so a nil receiver is
			// reported as indexing popupwin on nil rather than as a raw .NET exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, result, "attempt to index popupwin on a nil value");
		}
	}

	/// <summary>
	/// Getter for the instance field modelLocator. It follows the same receiver handling as
	/// popupwin: slot 1 must be a SandyCore, or the error names modelLocator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_modelLocator(System.IntPtr L)
	{
		object result = null;
		try
		{
			// Slot 1 is the object being indexed. For core.modelLocator that is core itself.
			result = LuaInterface.ToLua.ToObject(L, 1);
			SandyCore sandyCore = (SandyCore)result;
			SandyModelLocator modelLocator = sandyCore.modelLocator;
			LuaInterface.ToLua.PushObject(L, modelLocator);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names modelLocator, so a nil receiver shows which field Lua tried to
			// read.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, result, "attempt to index modelLocator on a nil value");
		}
	}

	/// <summary>
	/// Getter for "soundObj". It pushes the static GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_soundObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, SandyCore.soundObj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "showLoadProgressBool". It pushes the static bool as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_showLoadProgressBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.showLoadProgressBool);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "httpVersion". This is a VersionListVO and is pushed as a managed object with
	/// PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_httpVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.httpVersion);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "clientVersion". It has the same VersionListVO type as httpVersion and
	/// packclientVersion, but each is a separate static field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_clientVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.clientVersion);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "packclientVersion". It pushes the static VersionListVO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_packclientVersion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.packclientVersion);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "patches". It pushes the static PatchesVO as a managed object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_patches(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.patches);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "uiRoot". SandyUIRoot is pushed through the UnityEngine.Object overload, which
	/// the cast shows it derives from.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uiRoot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)SandyCore.uiRoot);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "popAnim". This is the static Animation field, separate from the copyPopAnim
	/// method that takes an Animation argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_popAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed<UnityEngine.Animation>(L, SandyCore.popAnim);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "renderLevel". lua_pushinteger pushes the int as a Lua integer, so a stored 2
	/// reads back as 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.renderLevel);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "s_bFreshmanHelp". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_bFreshmanHelp(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.s_bFreshmanHelp);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the static field "delObjs". The getdelObjs method wrapper above is a separate
	/// callback that calls a method instead of reading the field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delObjs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)SandyCore.delObjs);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "haveRoled". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_haveRoled(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.haveRoled);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "haveRoled2". This is a separate static bool from haveRoled.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_haveRoled2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.haveRoled2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "timerNum1". The field is a string despite its name, so it is pushed with
	/// lua_pushstring, not as a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_timerNum1(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, SandyCore.timerNum1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "timerNum2". It pushes the static string as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_timerNum2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, SandyCore.timerNum2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "reportId1". It pushes the static int through lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reportId1(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.reportId1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "reportId2". It pushes the static int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reportId2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.reportId2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "_clearMemSpeed", with the underscore. This is the writable int. The read-only
	/// "clearMemSpeed" has its own getter near the end.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__clearMemSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore._clearMemSpeed);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "disposeTime1". It pushes the static int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disposeTime1(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.disposeTime1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "disposeTime2". It pushes the static int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disposeTime2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.disposeTime2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "byteArrayBuf_flag". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_byteArrayBuf_flag(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.byteArrayBuf_flag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "byteArrayData_flag". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_byteArrayData_flag(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.byteArrayData_flag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "byteArrayData_flag2". This is a separate static bool from byteArrayData_flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_byteArrayData_flag2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.byteArrayData_flag2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "eventDispatcher_float". The value is pushed with lua_pushboolean, so the member
	/// is a bool whatever its name suggests.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_eventDispatcher_float(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.eventDispatcher_float);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "monoCache_flag". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_monoCache_flag(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.monoCache_flag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "luaState_flag". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_luaState_flag(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.luaState_flag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "RequestMessageQueueBool". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RequestMessageQueueBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.RequestMessageQueueBool);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "luastateBool". This is a separate member from luaState_flag, with a different
	/// name and casing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_luastateBool(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.luastateBool);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for "TaskState_flag". This is the last of the read-write fields.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TaskState_flag(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.TaskState_flag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "instance". It pushes whatever SandyCore object the static
	/// SandyCore.instance currently holds, through PushObject. Lua can read it but has no setter to
	/// replace it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, SandyCore.instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "forcePC". It pushes the static bool, and Register pairs it with no
	/// setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_forcePC(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.forcePC);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsTest(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.IsTest);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "isTest2". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isTest2(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.isTest2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "isTest3". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isTest3(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.isTest3);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "useNewLuaLoader". It pushes the static bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_useNewLuaLoader(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, SandyCore.useNewLuaLoader);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for the read-only "clearMemSpeed", pushed as a Lua integer. Assigning clearMemSpeed
	/// from Lua reaches no C# code; the writable value is "_clearMemSpeed".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_clearMemSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, SandyCore.clearMemSpeed);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "inited". An assignment SandyCore.inited = v reaches here with the class table in
	/// slot 1 and v in slot 2, so only slot 2 is read. It returns 0 because an assignment yields no
	/// values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_inited(System.IntPtr L)
	{
		try
		{
			// luaL_checkboolean raises a Lua error unless slot 2 is a boolean. Assigning 1, "true"
			// or nil is rejected rather than coerced, and the field keeps its old value.
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.inited = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "testHotUpdate". Slot 2 must be a boolean, and the value goes straight into the
	/// static field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_testHotUpdate(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.testHotUpdate = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "noNeedUpdate". It stores the checked boolean into the static field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_noNeedUpdate(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.noNeedUpdate = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "loadResoucesFromAB". It stores the checked boolean into the static field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loadResoucesFromAB(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.loadResoucesFromAB = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "uiCamera". The new value in slot 2 must be a Camera, checked by type before the
	/// static field is replaced.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uiCamera(System.IntPtr L)
	{
		try
		{
			// If the value is not a Camera, CheckObject raises a Lua error and the assignment
			// below never runs.
			UnityEngine.Camera uiCamera = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.uiCamera = uiCamera;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleMiddleCam". It checks slot 2 is a Camera, then stores it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleMiddleCam(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera battleMiddleCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.battleMiddleCam = battleMiddleCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleMiddleCam2". It uses the generic CheckObject&lt;SandyCamera&gt;, so slot 2
	/// must hold a SandyCamera rather than any Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleMiddleCam2(System.IntPtr L)
	{
		try
		{
			SandyCamera battleMiddleCam = (SandyCamera)LuaInterface.ToLua.CheckObject<SandyCamera>(L, 2);
			SandyCore.battleMiddleCam2 = battleMiddleCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for the "battleSkyBox" field. It checks slot 2 is a Skybox, then replaces the static
	/// reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleSkyBox(System.IntPtr L)
	{
		try
		{
			UnityEngine.Skybox battleSkyBox = (UnityEngine.Skybox)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Skybox));
			SandyCore.battleSkyBox = battleSkyBox;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleMiddleCamAnim". Slot 2 must be an Animator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleMiddleCamAnim(System.IntPtr L)
	{
		try
		{
			UnityEngine.Animator battleMiddleCamAnim = (UnityEngine.Animator)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Animator));
			SandyCore.battleMiddleCamAnim = battleMiddleCamAnim;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleCamAir". The generic check requires a Transform in slot 2; passing a
	/// GameObject raises an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleCamAir(System.IntPtr L)
	{
		try
		{
			UnityEngine.Transform battleCamAir = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			SandyCore.battleCamAir = battleCamAir;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "clearCam". Slot 2 must be a Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_clearCam(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera clearCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.clearCam = clearCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "trailCam". Slot 2 must be a Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trailCam(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera trailCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.trailCam = trailCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "trailObj". Slot 2 must be a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trailObj(System.IntPtr L)
	{
		try
		{
			UnityEngine.GameObject trailObj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			SandyCore.trailObj = trailObj;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "popSceneCam". Slot 2 must be a Camera.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_popSceneCam(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera popSceneCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.popSceneCam = popSceneCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "renderCam1". Slot 2 must be a Camera. The local is named renderCam in this
	/// setter and in the two that follow.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_renderCam1(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera renderCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.renderCam1 = renderCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "renderCam2". It checks for a Camera and stores it in renderCam2 only.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_renderCam2(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera renderCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.renderCam2 = renderCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "renderCam3". It checks for a Camera and stores it in renderCam3 only.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_renderCam3(System.IntPtr L)
	{
		try
		{
			UnityEngine.Camera renderCam = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			SandyCore.renderCam3 = renderCam;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleCamContainer". Slot 2 must be a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleCamContainer(System.IntPtr L)
	{
		try
		{
			UnityEngine.GameObject battleCamContainer = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			SandyCore.battleCamContainer = battleCamContainer;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "skybox". It replaces only this field; battleSkyBox is untouched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skybox(System.IntPtr L)
	{
		try
		{
			UnityEngine.Skybox skybox = (UnityEngine.Skybox)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Skybox));
			SandyCore.skybox = skybox;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "battleCamContainerBase". Slot 2 must be a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_battleCamContainerBase(System.IntPtr L)
	{
		try
		{
			UnityEngine.GameObject battleCamContainerBase = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			SandyCore.battleCamContainerBase = battleCamContainerBase;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "game". Slot 2 must hold a SandyGame.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_game(System.IntPtr L)
	{
		try
		{
			SandyGame game = (SandyGame)LuaInterface.ToLua.CheckObject<SandyGame>(L, 2);
			SandyCore.game = game;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "light". Slot 2 must be a Light.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_light(System.IntPtr L)
	{
		try
		{
			UnityEngine.Light light = (UnityEngine.Light)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Light));
			SandyCore.light = light;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "mainSocketManager". Slot 2 must be a SandySocketManager.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mainSocketManager(System.IntPtr L)
	{
		try
		{
			SandySocketManager mainSocketManager = (SandySocketManager)LuaInterface.ToLua.CheckObject<SandySocketManager>(L, 2);
			SandyCore.mainSocketManager = mainSocketManager;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "chatSocketManager". It stores the checked SandySocketManager; mainSocketManager
	/// is unaffected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_chatSocketManager(System.IntPtr L)
	{
		try
		{
			SandySocketManager chatSocketManager = (SandySocketManager)LuaInterface.ToLua.CheckObject<SandySocketManager>(L, 2);
			SandyCore.chatSocketManager = chatSocketManager;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for the instance field popupwin. Slot 1 is the SandyCore being assigned into, as in
	/// core.popupwin = mgr, and slot 2 is the new value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_popupwin(System.IntPtr L)
	{
		object result = null;
		try
		{
			// The receiver is read before the value is checked. If slot 1 is nil, the later
			// assignment throws on the null object, and the catch reports the nil-index message.
			result = LuaInterface.ToLua.ToObject(L, 1);
			SandyCore sandyCore = (SandyCore)result;
			// CheckObject<SandyPopupwinManager> raises a Lua error for a value of another type.
			// The instance field is left as it was.
			SandyPopupwinManager popupwin = (SandyPopupwinManager)LuaInterface.ToLua.CheckObject<SandyPopupwinManager>(L, 2);
			sandyCore.popupwin = popupwin;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, result, "attempt to index popupwin on a nil value");
		}
	}

	/// <summary>
	/// Setter for the instance field modelLocator. Slot 1 is the receiver, and slot 2 must hold a
	/// SandyModelLocator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_modelLocator(System.IntPtr L)
	{
		object result = null;
		try
		{
			result = LuaInterface.ToLua.ToObject(L, 1);
			SandyCore sandyCore = (SandyCore)result;
			SandyModelLocator modelLocator = (SandyModelLocator)LuaInterface.ToLua.CheckObject<SandyModelLocator>(L, 2);
			// Writes only to this SandyCore object. Another SandyCore created through New keeps
			// its own modelLocator.
			sandyCore.modelLocator = modelLocator;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, result, "attempt to index modelLocator on a nil value");
		}
	}

	/// <summary>
	/// Setter for "soundObj". Slot 2 must be a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_soundObj(System.IntPtr L)
	{
		try
		{
			UnityEngine.GameObject soundObj = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			SandyCore.soundObj = soundObj;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "showLoadProgressBool". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_showLoadProgressBool(System.IntPtr L)
	{
		try
		{
			bool showLoadProgressBool = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.showLoadProgressBool = showLoadProgressBool;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "httpVersion". Slot 2 must be a VersionListVO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_httpVersion(System.IntPtr L)
	{
		try
		{
			VersionListVO httpVersion = (VersionListVO)LuaInterface.ToLua.CheckObject<VersionListVO>(L, 2);
			SandyCore.httpVersion = httpVersion;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "clientVersion". Slot 2 must be a VersionListVO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_clientVersion(System.IntPtr L)
	{
		try
		{
			VersionListVO clientVersion = (VersionListVO)LuaInterface.ToLua.CheckObject<VersionListVO>(L, 2);
			SandyCore.clientVersion = clientVersion;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "packclientVersion". Slot 2 must be a VersionListVO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_packclientVersion(System.IntPtr L)
	{
		try
		{
			VersionListVO packclientVersion = (VersionListVO)LuaInterface.ToLua.CheckObject<VersionListVO>(L, 2);
			SandyCore.packclientVersion = packclientVersion;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "patches". Slot 2 must be a PatchesVO.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_patches(System.IntPtr L)
	{
		try
		{
			PatchesVO patches = (PatchesVO)LuaInterface.ToLua.CheckObject<PatchesVO>(L, 2);
			SandyCore.patches = patches;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "uiRoot". Slot 2 must hold a SandyUIRoot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uiRoot(System.IntPtr L)
	{
		try
		{
			SandyUIRoot uiRoot = (SandyUIRoot)LuaInterface.ToLua.CheckObject<SandyUIRoot>(L, 2);
			SandyCore.uiRoot = uiRoot;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for the "popAnim" field. Slot 2 must be an Animation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_popAnim(System.IntPtr L)
	{
		try
		{
			UnityEngine.Animation popAnim = (UnityEngine.Animation)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Animation));
			SandyCore.popAnim = popAnim;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "renderLevel". Lua numbers are read as doubles and narrowed to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_renderLevel(System.IntPtr L)
	{
		try
		{
			// luaL_checknumber rejects a non-number in slot 2. The cast to int truncates toward
			// zero, so 2.9 stores 2 and -1.5 stores -1.
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore.renderLevel = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "s_bFreshmanHelp". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_bFreshmanHelp(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.s_bFreshmanHelp = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for the "delObjs" field. Slot 2 must be a Transform, which getdelObjs and get_delObjs
	/// can later hand back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delObjs(System.IntPtr L)
	{
		try
		{
			UnityEngine.Transform delObjs = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			SandyCore.delObjs = delObjs;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "haveRoled". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_haveRoled(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.haveRoled = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "haveRoled2". Slot 2 must be a boolean, and only haveRoled2 changes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_haveRoled2(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.haveRoled2 = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "timerNum1". It takes a Lua string from slot 2 through CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_timerNum1(System.IntPtr L)
	{
		try
		{
			// CheckString raises an error when slot 2 holds a type it does not accept as a string.
			// A Lua number may be coerced to its text form, so 5 can arrive as "5".
			string timerNum = LuaInterface.ToLua.CheckString(L, 2);
			SandyCore.timerNum1 = timerNum;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "timerNum2". It takes the string from slot 2, the same way as timerNum1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_timerNum2(System.IntPtr L)
	{
		try
		{
			string timerNum = LuaInterface.ToLua.CheckString(L, 2);
			SandyCore.timerNum2 = timerNum;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "reportId1". The number is narrowed to int by truncation, so 12.7 stores 12.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_reportId1(System.IntPtr L)
	{
		try
		{
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore.reportId1 = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "reportId2". The number is narrowed to int by truncation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_reportId2(System.IntPtr L)
	{
		try
		{
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore.reportId2 = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "_clearMemSpeed". This is the writable int; the read-only "clearMemSpeed" is not
	/// changed by this callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__clearMemSpeed(System.IntPtr L)
	{
		try
		{
			// The same double-to-int narrowing as the other int setters: 0.4 stores 0, and -0.9
			// also stores 0.
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore._clearMemSpeed = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "disposeTime1". The number is narrowed to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disposeTime1(System.IntPtr L)
	{
		try
		{
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore.disposeTime1 = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "disposeTime2". The number is narrowed to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disposeTime2(System.IntPtr L)
	{
		try
		{
			int num = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			SandyCore.disposeTime2 = num;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "byteArrayBuf_flag". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_byteArrayBuf_flag(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.byteArrayBuf_flag = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "byteArrayData_flag". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_byteArrayData_flag(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.byteArrayData_flag = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "byteArrayData_flag2". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_byteArrayData_flag2(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.byteArrayData_flag2 = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "eventDispatcher_float". It is checked as a boolean, matching its getter; a Lua
	/// number like 1.0 raises an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_eventDispatcher_float(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.eventDispatcher_float = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "monoCache_flag". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_monoCache_flag(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.monoCache_flag = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "luaState_flag". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_luaState_flag(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.luaState_flag = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "RequestMessageQueueBool". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RequestMessageQueueBool(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.RequestMessageQueueBool = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "luastateBool". Slot 2 must be a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_luastateBool(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.luastateBool = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Setter for "TaskState_flag", the last setter. The read-only fields after it in Register have
	/// no counterpart here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TaskState_flag(System.IntPtr L)
	{
		try
		{
			bool flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			SandyCore.TaskState_flag = flag;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Publishes SandyCore to the given Lua state. Every RegFunction and RegVar call must sit
	/// between BeginClass and EndClass, because the library applies them to the class that is
	/// currently open. Each delegate is built only when its cache field is still null, so a second
	/// call reuses the first call's delegates.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the Lua class for SandyCore with object as its base type and no explicit Lua name.
		// The methods and fields registered below attach to this class.
		L.BeginClass(typeof(SandyCore), typeof(object), null);
		// Lazy creation: the delegate is built once and kept in a static field, so the same
		// instance, which native code points at, stays alive across registrations.
		if (SandyCoreWrap.fn_getBattleSkyBox == null)
		{
			SandyCoreWrap.fn_getBattleSkyBox = new LuaInterface.LuaCSFunction(SandyCoreWrap.getBattleSkyBox);
		}
		// The first argument is the name Lua code uses. Static method wrappers such as this one
		// are called with a dot, as in SandyCore.getBattleSkyBox().
		L.RegFunction("getBattleSkyBox", SandyCoreWrap.fn_getBattleSkyBox);
		if (SandyCoreWrap.fn_initAll == null)
		{
			SandyCoreWrap.fn_initAll = new LuaInterface.LuaCSFunction(SandyCoreWrap.initAll);
		}
		// initAll checks for one argument, the receiver, so it is called on an object with colon
		// syntax.
		L.RegFunction("initAll", SandyCoreWrap.fn_initAll);
		if (SandyCoreWrap.fn_copyPopAnim == null)
		{
			SandyCoreWrap.fn_copyPopAnim = new LuaInterface.LuaCSFunction(SandyCoreWrap.copyPopAnim);
		}
		L.RegFunction("copyPopAnim", SandyCoreWrap.fn_copyPopAnim);
		if (SandyCoreWrap.fn_getdelObjs == null)
		{
			SandyCoreWrap.fn_getdelObjs = new LuaInterface.LuaCSFunction(SandyCoreWrap.getdelObjs);
		}
		L.RegFunction("getdelObjs", SandyCoreWrap.fn_getdelObjs);
		if (SandyCoreWrap.fn_getKey == null)
		{
			SandyCoreWrap.fn_getKey = new LuaInterface.LuaCSFunction(SandyCoreWrap.getKey);
		}
		L.RegFunction("getKey", SandyCoreWrap.fn_getKey);
		if (SandyCoreWrap.fn_New == null)
		{
			SandyCoreWrap.fn_New = new LuaInterface.LuaCSFunction(SandyCoreWrap._CreateSandyCore);
		}
		// Binds the constructor callback as SandyCore.New. Lua creates objects this way, not by
		// calling the class table.
		L.RegFunction("New", SandyCoreWrap.fn_New);
		if (SandyCoreWrap.fn_ToString == null)
		{
			SandyCoreWrap.fn_ToString = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		// Registered as the __tostring metamethod, so tostring(core) in Lua goes through ToLua's
		// generic conversion.
		L.RegFunction("__tostring", SandyCoreWrap.fn_ToString);
		if (SandyCoreWrap.fn_get_inited == null)
		{
			SandyCoreWrap.fn_get_inited = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_inited);
		}
		if (SandyCoreWrap.fn_set_inited == null)
		{
			SandyCoreWrap.fn_set_inited = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_inited);
		}
		// RegVar pairs a getter and a setter under one Lua field name. Reading SandyCore.inited
		// calls get_inited, and assigning it calls set_inited with the value in slot 2.
		L.RegVar("inited", SandyCoreWrap.fn_get_inited, SandyCoreWrap.fn_set_inited);
		if (SandyCoreWrap.fn_get_testHotUpdate == null)
		{
			SandyCoreWrap.fn_get_testHotUpdate = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_testHotUpdate);
		}
		if (SandyCoreWrap.fn_set_testHotUpdate == null)
		{
			SandyCoreWrap.fn_set_testHotUpdate = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_testHotUpdate);
		}
		L.RegVar("testHotUpdate", SandyCoreWrap.fn_get_testHotUpdate, SandyCoreWrap.fn_set_testHotUpdate);
		if (SandyCoreWrap.fn_get_noNeedUpdate == null)
		{
			SandyCoreWrap.fn_get_noNeedUpdate = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_noNeedUpdate);
		}
		if (SandyCoreWrap.fn_set_noNeedUpdate == null)
		{
			SandyCoreWrap.fn_set_noNeedUpdate = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_noNeedUpdate);
		}
		L.RegVar("noNeedUpdate", SandyCoreWrap.fn_get_noNeedUpdate, SandyCoreWrap.fn_set_noNeedUpdate);
		if (SandyCoreWrap.fn_get_loadResoucesFromAB == null)
		{
			SandyCoreWrap.fn_get_loadResoucesFromAB = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_loadResoucesFromAB);
		}
		if (SandyCoreWrap.fn_set_loadResoucesFromAB == null)
		{
			SandyCoreWrap.fn_set_loadResoucesFromAB = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_loadResoucesFromAB);
		}
		// The Lua name matches the C# member's spelling, so Lua code must use that exact spelling.
		L.RegVar("loadResoucesFromAB", SandyCoreWrap.fn_get_loadResoucesFromAB, SandyCoreWrap.fn_set_loadResoucesFromAB);
		if (SandyCoreWrap.fn_get_uiCamera == null)
		{
			SandyCoreWrap.fn_get_uiCamera = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_uiCamera);
		}
		if (SandyCoreWrap.fn_set_uiCamera == null)
		{
			SandyCoreWrap.fn_set_uiCamera = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_uiCamera);
		}
		L.RegVar("uiCamera", SandyCoreWrap.fn_get_uiCamera, SandyCoreWrap.fn_set_uiCamera);
		if (SandyCoreWrap.fn_get_battleMiddleCam == null)
		{
			SandyCoreWrap.fn_get_battleMiddleCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleMiddleCam);
		}
		if (SandyCoreWrap.fn_set_battleMiddleCam == null)
		{
			SandyCoreWrap.fn_set_battleMiddleCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleMiddleCam);
		}
		L.RegVar("battleMiddleCam", SandyCoreWrap.fn_get_battleMiddleCam, SandyCoreWrap.fn_set_battleMiddleCam);
		if (SandyCoreWrap.fn_get_battleMiddleCam2 == null)
		{
			SandyCoreWrap.fn_get_battleMiddleCam2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleMiddleCam2);
		}
		if (SandyCoreWrap.fn_set_battleMiddleCam2 == null)
		{
			SandyCoreWrap.fn_set_battleMiddleCam2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleMiddleCam2);
		}
		// The getter and setter for battleMiddleCam2 both work with SandyCamera, while
		// battleMiddleCam uses plain Camera.
		L.RegVar("battleMiddleCam2", SandyCoreWrap.fn_get_battleMiddleCam2, SandyCoreWrap.fn_set_battleMiddleCam2);
		if (SandyCoreWrap.fn_get_battleSkyBox == null)
		{
			SandyCoreWrap.fn_get_battleSkyBox = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleSkyBox);
		}
		if (SandyCoreWrap.fn_set_battleSkyBox == null)
		{
			SandyCoreWrap.fn_set_battleSkyBox = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleSkyBox);
		}
		// The field battleSkyBox is registered as a variable. getBattleSkyBox was registered
		// earlier as a function, so both names exist side by side in Lua.
		L.RegVar("battleSkyBox", SandyCoreWrap.fn_get_battleSkyBox, SandyCoreWrap.fn_set_battleSkyBox);
		if (SandyCoreWrap.fn_get_battleMiddleCamAnim == null)
		{
			SandyCoreWrap.fn_get_battleMiddleCamAnim = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleMiddleCamAnim);
		}
		if (SandyCoreWrap.fn_set_battleMiddleCamAnim == null)
		{
			SandyCoreWrap.fn_set_battleMiddleCamAnim = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleMiddleCamAnim);
		}
		L.RegVar("battleMiddleCamAnim", SandyCoreWrap.fn_get_battleMiddleCamAnim, SandyCoreWrap.fn_set_battleMiddleCamAnim);
		if (SandyCoreWrap.fn_get_battleCamAir == null)
		{
			SandyCoreWrap.fn_get_battleCamAir = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleCamAir);
		}
		if (SandyCoreWrap.fn_set_battleCamAir == null)
		{
			SandyCoreWrap.fn_set_battleCamAir = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleCamAir);
		}
		L.RegVar("battleCamAir", SandyCoreWrap.fn_get_battleCamAir, SandyCoreWrap.fn_set_battleCamAir);
		if (SandyCoreWrap.fn_get_clearCam == null)
		{
			SandyCoreWrap.fn_get_clearCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_clearCam);
		}
		if (SandyCoreWrap.fn_set_clearCam == null)
		{
			SandyCoreWrap.fn_set_clearCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_clearCam);
		}
		L.RegVar("clearCam", SandyCoreWrap.fn_get_clearCam, SandyCoreWrap.fn_set_clearCam);
		if (SandyCoreWrap.fn_get_trailCam == null)
		{
			SandyCoreWrap.fn_get_trailCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_trailCam);
		}
		if (SandyCoreWrap.fn_set_trailCam == null)
		{
			SandyCoreWrap.fn_set_trailCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_trailCam);
		}
		L.RegVar("trailCam", SandyCoreWrap.fn_get_trailCam, SandyCoreWrap.fn_set_trailCam);
		if (SandyCoreWrap.fn_get_trailObj == null)
		{
			SandyCoreWrap.fn_get_trailObj = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_trailObj);
		}
		if (SandyCoreWrap.fn_set_trailObj == null)
		{
			SandyCoreWrap.fn_set_trailObj = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_trailObj);
		}
		L.RegVar("trailObj", SandyCoreWrap.fn_get_trailObj, SandyCoreWrap.fn_set_trailObj);
		if (SandyCoreWrap.fn_get_popSceneCam == null)
		{
			SandyCoreWrap.fn_get_popSceneCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_popSceneCam);
		}
		if (SandyCoreWrap.fn_set_popSceneCam == null)
		{
			SandyCoreWrap.fn_set_popSceneCam = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_popSceneCam);
		}
		L.RegVar("popSceneCam", SandyCoreWrap.fn_get_popSceneCam, SandyCoreWrap.fn_set_popSceneCam);
		if (SandyCoreWrap.fn_get_renderCam1 == null)
		{
			SandyCoreWrap.fn_get_renderCam1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_renderCam1);
		}
		if (SandyCoreWrap.fn_set_renderCam1 == null)
		{
			SandyCoreWrap.fn_set_renderCam1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_renderCam1);
		}
		L.RegVar("renderCam1", SandyCoreWrap.fn_get_renderCam1, SandyCoreWrap.fn_set_renderCam1);
		if (SandyCoreWrap.fn_get_renderCam2 == null)
		{
			SandyCoreWrap.fn_get_renderCam2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_renderCam2);
		}
		if (SandyCoreWrap.fn_set_renderCam2 == null)
		{
			SandyCoreWrap.fn_set_renderCam2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_renderCam2);
		}
		L.RegVar("renderCam2", SandyCoreWrap.fn_get_renderCam2, SandyCoreWrap.fn_set_renderCam2);
		if (SandyCoreWrap.fn_get_renderCam3 == null)
		{
			SandyCoreWrap.fn_get_renderCam3 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_renderCam3);
		}
		if (SandyCoreWrap.fn_set_renderCam3 == null)
		{
			SandyCoreWrap.fn_set_renderCam3 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_renderCam3);
		}
		L.RegVar("renderCam3", SandyCoreWrap.fn_get_renderCam3, SandyCoreWrap.fn_set_renderCam3);
		if (SandyCoreWrap.fn_get_battleCamContainer == null)
		{
			SandyCoreWrap.fn_get_battleCamContainer = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleCamContainer);
		}
		if (SandyCoreWrap.fn_set_battleCamContainer == null)
		{
			SandyCoreWrap.fn_set_battleCamContainer = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleCamContainer);
		}
		L.RegVar("battleCamContainer", SandyCoreWrap.fn_get_battleCamContainer, SandyCoreWrap.fn_set_battleCamContainer);
		if (SandyCoreWrap.fn_get_skybox == null)
		{
			SandyCoreWrap.fn_get_skybox = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_skybox);
		}
		if (SandyCoreWrap.fn_set_skybox == null)
		{
			SandyCoreWrap.fn_set_skybox = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_skybox);
		}
		L.RegVar("skybox", SandyCoreWrap.fn_get_skybox, SandyCoreWrap.fn_set_skybox);
		if (SandyCoreWrap.fn_get_battleCamContainerBase == null)
		{
			SandyCoreWrap.fn_get_battleCamContainerBase = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_battleCamContainerBase);
		}
		if (SandyCoreWrap.fn_set_battleCamContainerBase == null)
		{
			SandyCoreWrap.fn_set_battleCamContainerBase = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_battleCamContainerBase);
		}
		L.RegVar("battleCamContainerBase", SandyCoreWrap.fn_get_battleCamContainerBase, SandyCoreWrap.fn_set_battleCamContainerBase);
		if (SandyCoreWrap.fn_get_game == null)
		{
			SandyCoreWrap.fn_get_game = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_game);
		}
		if (SandyCoreWrap.fn_set_game == null)
		{
			SandyCoreWrap.fn_set_game = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_game);
		}
		L.RegVar("game", SandyCoreWrap.fn_get_game, SandyCoreWrap.fn_set_game);
		if (SandyCoreWrap.fn_get_light == null)
		{
			SandyCoreWrap.fn_get_light = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_light);
		}
		if (SandyCoreWrap.fn_set_light == null)
		{
			SandyCoreWrap.fn_set_light = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_light);
		}
		L.RegVar("light", SandyCoreWrap.fn_get_light, SandyCoreWrap.fn_set_light);
		if (SandyCoreWrap.fn_get_mainSocketManager == null)
		{
			SandyCoreWrap.fn_get_mainSocketManager = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_mainSocketManager);
		}
		if (SandyCoreWrap.fn_set_mainSocketManager == null)
		{
			SandyCoreWrap.fn_set_mainSocketManager = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_mainSocketManager);
		}
		L.RegVar("mainSocketManager", SandyCoreWrap.fn_get_mainSocketManager, SandyCoreWrap.fn_set_mainSocketManager);
		if (SandyCoreWrap.fn_get_chatSocketManager == null)
		{
			SandyCoreWrap.fn_get_chatSocketManager = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_chatSocketManager);
		}
		if (SandyCoreWrap.fn_set_chatSocketManager == null)
		{
			SandyCoreWrap.fn_set_chatSocketManager = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_chatSocketManager);
		}
		L.RegVar("chatSocketManager", SandyCoreWrap.fn_get_chatSocketManager, SandyCoreWrap.fn_set_chatSocketManager);
		if (SandyCoreWrap.fn_get_popupwin == null)
		{
			SandyCoreWrap.fn_get_popupwin = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_popupwin);
		}
		if (SandyCoreWrap.fn_set_popupwin == null)
		{
			SandyCoreWrap.fn_set_popupwin = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_popupwin);
		}
		// popupwin and modelLocator are registered like the static fields, but their callbacks
		// read the receiver from slot 1. Only reads and writes through a SandyCore instance
		// succeed.
		L.RegVar("popupwin", SandyCoreWrap.fn_get_popupwin, SandyCoreWrap.fn_set_popupwin);
		if (SandyCoreWrap.fn_get_modelLocator == null)
		{
			SandyCoreWrap.fn_get_modelLocator = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_modelLocator);
		}
		if (SandyCoreWrap.fn_set_modelLocator == null)
		{
			SandyCoreWrap.fn_set_modelLocator = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_modelLocator);
		}
		// Instance field binding; the receiver handling is in get_modelLocator and
		// set_modelLocator.
		L.RegVar("modelLocator", SandyCoreWrap.fn_get_modelLocator, SandyCoreWrap.fn_set_modelLocator);
		if (SandyCoreWrap.fn_get_soundObj == null)
		{
			SandyCoreWrap.fn_get_soundObj = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_soundObj);
		}
		if (SandyCoreWrap.fn_set_soundObj == null)
		{
			SandyCoreWrap.fn_set_soundObj = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_soundObj);
		}
		L.RegVar("soundObj", SandyCoreWrap.fn_get_soundObj, SandyCoreWrap.fn_set_soundObj);
		if (SandyCoreWrap.fn_get_showLoadProgressBool == null)
		{
			SandyCoreWrap.fn_get_showLoadProgressBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_showLoadProgressBool);
		}
		if (SandyCoreWrap.fn_set_showLoadProgressBool == null)
		{
			SandyCoreWrap.fn_set_showLoadProgressBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_showLoadProgressBool);
		}
		L.RegVar("showLoadProgressBool", SandyCoreWrap.fn_get_showLoadProgressBool, SandyCoreWrap.fn_set_showLoadProgressBool);
		if (SandyCoreWrap.fn_get_httpVersion == null)
		{
			SandyCoreWrap.fn_get_httpVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_httpVersion);
		}
		if (SandyCoreWrap.fn_set_httpVersion == null)
		{
			SandyCoreWrap.fn_set_httpVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_httpVersion);
		}
		L.RegVar("httpVersion", SandyCoreWrap.fn_get_httpVersion, SandyCoreWrap.fn_set_httpVersion);
		if (SandyCoreWrap.fn_get_clientVersion == null)
		{
			SandyCoreWrap.fn_get_clientVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_clientVersion);
		}
		if (SandyCoreWrap.fn_set_clientVersion == null)
		{
			SandyCoreWrap.fn_set_clientVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_clientVersion);
		}
		L.RegVar("clientVersion", SandyCoreWrap.fn_get_clientVersion, SandyCoreWrap.fn_set_clientVersion);
		if (SandyCoreWrap.fn_get_packclientVersion == null)
		{
			SandyCoreWrap.fn_get_packclientVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_packclientVersion);
		}
		if (SandyCoreWrap.fn_set_packclientVersion == null)
		{
			SandyCoreWrap.fn_set_packclientVersion = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_packclientVersion);
		}
		L.RegVar("packclientVersion", SandyCoreWrap.fn_get_packclientVersion, SandyCoreWrap.fn_set_packclientVersion);
		if (SandyCoreWrap.fn_get_patches == null)
		{
			SandyCoreWrap.fn_get_patches = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_patches);
		}
		if (SandyCoreWrap.fn_set_patches == null)
		{
			SandyCoreWrap.fn_set_patches = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_patches);
		}
		L.RegVar("patches", SandyCoreWrap.fn_get_patches, SandyCoreWrap.fn_set_patches);
		if (SandyCoreWrap.fn_get_uiRoot == null)
		{
			SandyCoreWrap.fn_get_uiRoot = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_uiRoot);
		}
		if (SandyCoreWrap.fn_set_uiRoot == null)
		{
			SandyCoreWrap.fn_set_uiRoot = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_uiRoot);
		}
		L.RegVar("uiRoot", SandyCoreWrap.fn_get_uiRoot, SandyCoreWrap.fn_set_uiRoot);
		if (SandyCoreWrap.fn_get_popAnim == null)
		{
			SandyCoreWrap.fn_get_popAnim = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_popAnim);
		}
		if (SandyCoreWrap.fn_set_popAnim == null)
		{
			SandyCoreWrap.fn_set_popAnim = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_popAnim);
		}
		L.RegVar("popAnim", SandyCoreWrap.fn_get_popAnim, SandyCoreWrap.fn_set_popAnim);
		if (SandyCoreWrap.fn_get_renderLevel == null)
		{
			SandyCoreWrap.fn_get_renderLevel = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_renderLevel);
		}
		if (SandyCoreWrap.fn_set_renderLevel == null)
		{
			SandyCoreWrap.fn_set_renderLevel = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_renderLevel);
		}
		L.RegVar("renderLevel", SandyCoreWrap.fn_get_renderLevel, SandyCoreWrap.fn_set_renderLevel);
		if (SandyCoreWrap.fn_get_s_bFreshmanHelp == null)
		{
			SandyCoreWrap.fn_get_s_bFreshmanHelp = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_s_bFreshmanHelp);
		}
		if (SandyCoreWrap.fn_set_s_bFreshmanHelp == null)
		{
			SandyCoreWrap.fn_set_s_bFreshmanHelp = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_s_bFreshmanHelp);
		}
		L.RegVar("s_bFreshmanHelp", SandyCoreWrap.fn_get_s_bFreshmanHelp, SandyCoreWrap.fn_set_s_bFreshmanHelp);
		if (SandyCoreWrap.fn_get_delObjs == null)
		{
			SandyCoreWrap.fn_get_delObjs = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_delObjs);
		}
		if (SandyCoreWrap.fn_set_delObjs == null)
		{
			SandyCoreWrap.fn_set_delObjs = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_delObjs);
		}
		// The field delObjs and the method getdelObjs are separate Lua names bound to different
		// callbacks.
		L.RegVar("delObjs", SandyCoreWrap.fn_get_delObjs, SandyCoreWrap.fn_set_delObjs);
		if (SandyCoreWrap.fn_get_haveRoled == null)
		{
			SandyCoreWrap.fn_get_haveRoled = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_haveRoled);
		}
		if (SandyCoreWrap.fn_set_haveRoled == null)
		{
			SandyCoreWrap.fn_set_haveRoled = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_haveRoled);
		}
		L.RegVar("haveRoled", SandyCoreWrap.fn_get_haveRoled, SandyCoreWrap.fn_set_haveRoled);
		if (SandyCoreWrap.fn_get_haveRoled2 == null)
		{
			SandyCoreWrap.fn_get_haveRoled2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_haveRoled2);
		}
		if (SandyCoreWrap.fn_set_haveRoled2 == null)
		{
			SandyCoreWrap.fn_set_haveRoled2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_haveRoled2);
		}
		L.RegVar("haveRoled2", SandyCoreWrap.fn_get_haveRoled2, SandyCoreWrap.fn_set_haveRoled2);
		if (SandyCoreWrap.fn_get_timerNum1 == null)
		{
			SandyCoreWrap.fn_get_timerNum1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_timerNum1);
		}
		if (SandyCoreWrap.fn_set_timerNum1 == null)
		{
			SandyCoreWrap.fn_set_timerNum1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_timerNum1);
		}
		// timerNum1 and timerNum2 travel as Lua strings in both directions.
		L.RegVar("timerNum1", SandyCoreWrap.fn_get_timerNum1, SandyCoreWrap.fn_set_timerNum1);
		if (SandyCoreWrap.fn_get_timerNum2 == null)
		{
			SandyCoreWrap.fn_get_timerNum2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_timerNum2);
		}
		if (SandyCoreWrap.fn_set_timerNum2 == null)
		{
			SandyCoreWrap.fn_set_timerNum2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_timerNum2);
		}
		L.RegVar("timerNum2", SandyCoreWrap.fn_get_timerNum2, SandyCoreWrap.fn_set_timerNum2);
		if (SandyCoreWrap.fn_get_reportId1 == null)
		{
			SandyCoreWrap.fn_get_reportId1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_reportId1);
		}
		if (SandyCoreWrap.fn_set_reportId1 == null)
		{
			SandyCoreWrap.fn_set_reportId1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_reportId1);
		}
		L.RegVar("reportId1", SandyCoreWrap.fn_get_reportId1, SandyCoreWrap.fn_set_reportId1);
		if (SandyCoreWrap.fn_get_reportId2 == null)
		{
			SandyCoreWrap.fn_get_reportId2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_reportId2);
		}
		if (SandyCoreWrap.fn_set_reportId2 == null)
		{
			SandyCoreWrap.fn_set_reportId2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_reportId2);
		}
		L.RegVar("reportId2", SandyCoreWrap.fn_get_reportId2, SandyCoreWrap.fn_set_reportId2);
		if (SandyCoreWrap.fn_get__clearMemSpeed == null)
		{
			SandyCoreWrap.fn_get__clearMemSpeed = new LuaInterface.LuaCSFunction(SandyCoreWrap.get__clearMemSpeed);
		}
		if (SandyCoreWrap.fn_set__clearMemSpeed == null)
		{
			SandyCoreWrap.fn_set__clearMemSpeed = new LuaInterface.LuaCSFunction(SandyCoreWrap.set__clearMemSpeed);
		}
		// "_clearMemSpeed" is writable from Lua. "clearMemSpeed", registered last, is read-only.
		L.RegVar("_clearMemSpeed", SandyCoreWrap.fn_get__clearMemSpeed, SandyCoreWrap.fn_set__clearMemSpeed);
		if (SandyCoreWrap.fn_get_disposeTime1 == null)
		{
			SandyCoreWrap.fn_get_disposeTime1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_disposeTime1);
		}
		if (SandyCoreWrap.fn_set_disposeTime1 == null)
		{
			SandyCoreWrap.fn_set_disposeTime1 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_disposeTime1);
		}
		L.RegVar("disposeTime1", SandyCoreWrap.fn_get_disposeTime1, SandyCoreWrap.fn_set_disposeTime1);
		if (SandyCoreWrap.fn_get_disposeTime2 == null)
		{
			SandyCoreWrap.fn_get_disposeTime2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_disposeTime2);
		}
		if (SandyCoreWrap.fn_set_disposeTime2 == null)
		{
			SandyCoreWrap.fn_set_disposeTime2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_disposeTime2);
		}
		L.RegVar("disposeTime2", SandyCoreWrap.fn_get_disposeTime2, SandyCoreWrap.fn_set_disposeTime2);
		if (SandyCoreWrap.fn_get_byteArrayBuf_flag == null)
		{
			SandyCoreWrap.fn_get_byteArrayBuf_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_byteArrayBuf_flag);
		}
		if (SandyCoreWrap.fn_set_byteArrayBuf_flag == null)
		{
			SandyCoreWrap.fn_set_byteArrayBuf_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_byteArrayBuf_flag);
		}
		L.RegVar("byteArrayBuf_flag", SandyCoreWrap.fn_get_byteArrayBuf_flag, SandyCoreWrap.fn_set_byteArrayBuf_flag);
		if (SandyCoreWrap.fn_get_byteArrayData_flag == null)
		{
			SandyCoreWrap.fn_get_byteArrayData_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_byteArrayData_flag);
		}
		if (SandyCoreWrap.fn_set_byteArrayData_flag == null)
		{
			SandyCoreWrap.fn_set_byteArrayData_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_byteArrayData_flag);
		}
		L.RegVar("byteArrayData_flag", SandyCoreWrap.fn_get_byteArrayData_flag, SandyCoreWrap.fn_set_byteArrayData_flag);
		if (SandyCoreWrap.fn_get_byteArrayData_flag2 == null)
		{
			SandyCoreWrap.fn_get_byteArrayData_flag2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_byteArrayData_flag2);
		}
		if (SandyCoreWrap.fn_set_byteArrayData_flag2 == null)
		{
			SandyCoreWrap.fn_set_byteArrayData_flag2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_byteArrayData_flag2);
		}
		L.RegVar("byteArrayData_flag2", SandyCoreWrap.fn_get_byteArrayData_flag2, SandyCoreWrap.fn_set_byteArrayData_flag2);
		if (SandyCoreWrap.fn_get_eventDispatcher_float == null)
		{
			SandyCoreWrap.fn_get_eventDispatcher_float = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_eventDispatcher_float);
		}
		if (SandyCoreWrap.fn_set_eventDispatcher_float == null)
		{
			SandyCoreWrap.fn_set_eventDispatcher_float = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_eventDispatcher_float);
		}
		L.RegVar("eventDispatcher_float", SandyCoreWrap.fn_get_eventDispatcher_float, SandyCoreWrap.fn_set_eventDispatcher_float);
		if (SandyCoreWrap.fn_get_monoCache_flag == null)
		{
			SandyCoreWrap.fn_get_monoCache_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_monoCache_flag);
		}
		if (SandyCoreWrap.fn_set_monoCache_flag == null)
		{
			SandyCoreWrap.fn_set_monoCache_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_monoCache_flag);
		}
		L.RegVar("monoCache_flag", SandyCoreWrap.fn_get_monoCache_flag, SandyCoreWrap.fn_set_monoCache_flag);
		if (SandyCoreWrap.fn_get_luaState_flag == null)
		{
			SandyCoreWrap.fn_get_luaState_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_luaState_flag);
		}
		if (SandyCoreWrap.fn_set_luaState_flag == null)
		{
			SandyCoreWrap.fn_set_luaState_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_luaState_flag);
		}
		L.RegVar("luaState_flag", SandyCoreWrap.fn_get_luaState_flag, SandyCoreWrap.fn_set_luaState_flag);
		if (SandyCoreWrap.fn_get_RequestMessageQueueBool == null)
		{
			SandyCoreWrap.fn_get_RequestMessageQueueBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_RequestMessageQueueBool);
		}
		if (SandyCoreWrap.fn_set_RequestMessageQueueBool == null)
		{
			SandyCoreWrap.fn_set_RequestMessageQueueBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_RequestMessageQueueBool);
		}
		L.RegVar("RequestMessageQueueBool", SandyCoreWrap.fn_get_RequestMessageQueueBool, SandyCoreWrap.fn_set_RequestMessageQueueBool);
		if (SandyCoreWrap.fn_get_luastateBool == null)
		{
			SandyCoreWrap.fn_get_luastateBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_luastateBool);
		}
		if (SandyCoreWrap.fn_set_luastateBool == null)
		{
			SandyCoreWrap.fn_set_luastateBool = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_luastateBool);
		}
		L.RegVar("luastateBool", SandyCoreWrap.fn_get_luastateBool, SandyCoreWrap.fn_set_luastateBool);
		if (SandyCoreWrap.fn_get_TaskState_flag == null)
		{
			SandyCoreWrap.fn_get_TaskState_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_TaskState_flag);
		}
		if (SandyCoreWrap.fn_set_TaskState_flag == null)
		{
			SandyCoreWrap.fn_set_TaskState_flag = new LuaInterface.LuaCSFunction(SandyCoreWrap.set_TaskState_flag);
		}
		// Last read-write registration. Every RegVar after this passes null as the setter.
		L.RegVar("TaskState_flag", SandyCoreWrap.fn_get_TaskState_flag, SandyCoreWrap.fn_set_TaskState_flag);
		if (SandyCoreWrap.fn_get_instance == null)
		{
			SandyCoreWrap.fn_get_instance = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_instance);
		}
		// The null setter makes "instance" read-only from Lua: no C# setter exists for an
		// assignment to reach.
		L.RegVar("instance", SandyCoreWrap.fn_get_instance, null);
		if (SandyCoreWrap.fn_get_forcePC == null)
		{
			SandyCoreWrap.fn_get_forcePC = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_forcePC);
		}
		// Read-only, like the test flags that follow.
		L.RegVar("forcePC", SandyCoreWrap.fn_get_forcePC, null);
		if (SandyCoreWrap.fn_get_IsTest == null)
		{
			SandyCoreWrap.fn_get_IsTest = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_IsTest);
		}
		// Read-only flag exposed under the C# member's capitalisation, IsTest.
		L.RegVar("IsTest", SandyCoreWrap.fn_get_IsTest, null);
		if (SandyCoreWrap.fn_get_isTest2 == null)
		{
			SandyCoreWrap.fn_get_isTest2 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_isTest2);
		}
		L.RegVar("isTest2", SandyCoreWrap.fn_get_isTest2, null);
		if (SandyCoreWrap.fn_get_isTest3 == null)
		{
			SandyCoreWrap.fn_get_isTest3 = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_isTest3);
		}
		L.RegVar("isTest3", SandyCoreWrap.fn_get_isTest3, null);
		if (SandyCoreWrap.fn_get_useNewLuaLoader == null)
		{
			SandyCoreWrap.fn_get_useNewLuaLoader = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_useNewLuaLoader);
		}
		// Read-only flag; Lua can only query it.
		L.RegVar("useNewLuaLoader", SandyCoreWrap.fn_get_useNewLuaLoader, null);
		if (SandyCoreWrap.fn_get_clearMemSpeed == null)
		{
			SandyCoreWrap.fn_get_clearMemSpeed = new LuaInterface.LuaCSFunction(SandyCoreWrap.get_clearMemSpeed);
		}
		// Read-only binding for clearMemSpeed, separate from the writable "_clearMemSpeed"
		// registered earlier.
		L.RegVar("clearMemSpeed", SandyCoreWrap.fn_get_clearMemSpeed, null);
		// Closes the SandyCore class opened by BeginClass. Registrations for another class must
		// come after this call.
		L.EndClass();
	}
}

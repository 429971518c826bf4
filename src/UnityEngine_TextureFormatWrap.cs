/// <summary>
/// Exposes Unity's TextureFormat enum to Lua through the LuaInterface binding. Register opens an
/// enum table, adds one read-only named field per listed member and an IntToEnum function, closes
/// the table, and then installs CheckType and Push as the enum's type-check and push hooks. Each
/// field getter is a static native callback that pushes one fixed enum member onto the Lua stack it
/// is handed and reports one result. IntToEnum turns a number passed as the first argument into the
/// enum. The methods share no state beyond that stack, and Lua can reach them only after Register
/// has bound them to a LuaState.
/// </summary>
public class UnityEngine_TextureFormatWrap {
	public static void Register(LuaInterface.LuaState L)
	{
		// Everything registered between this call and EndEnum is attached to the TextureFormat
		// table, so a RegVar line for a new member belongs inside that span.
		L.BeginEnum(typeof(UnityEngine.TextureFormat));
		// Each RegVar pairs the string key that Lua code looks up with a getter, and passes null
		// for the setter, so this class gives Lua a readable field with no write handler. For
		// example, looking up the key "Alpha8" runs get_Alpha8, which pushes TextureFormat.Alpha8.
		L.RegVar("Alpha8", get_Alpha8, null);
		L.RegVar("ARGB4444", get_ARGB4444, null);
		L.RegVar("RGB24", get_RGB24, null);
		L.RegVar("RGBA32", get_RGBA32, null);
		L.RegVar("ARGB32", get_ARGB32, null);
		L.RegVar("RGB565", get_RGB565, null);
		L.RegVar("R16", get_R16, null);
		L.RegVar("DXT1", get_DXT1, null);
		L.RegVar("DXT5", get_DXT5, null);
		L.RegVar("RGBA4444", get_RGBA4444, null);
		L.RegVar("BGRA32", get_BGRA32, null);
		L.RegVar("RHalf", get_RHalf, null);
		L.RegVar("RGHalf", get_RGHalf, null);
		L.RegVar("RGBAHalf", get_RGBAHalf, null);
		L.RegVar("RFloat", get_RFloat, null);
		L.RegVar("RGFloat", get_RGFloat, null);
		L.RegVar("RGBAFloat", get_RGBAFloat, null);
		L.RegVar("YUY2", get_YUY2, null);
		// Adding a member takes two edits, a getter method and a RegVar line here; a getter with
		// no RegVar line is never reached by field name from Lua.
		L.RegVar("BC4", get_BC4, null);
		L.RegVar("BC5", get_BC5, null);
		L.RegVar("BC6H", get_BC6H, null);
		L.RegVar("BC7", get_BC7, null);
		L.RegVar("PVRTC_RGB2", get_PVRTC_RGB2, null);
		L.RegVar("PVRTC_RGBA2", get_PVRTC_RGBA2, null);
		L.RegVar("PVRTC_RGB4", get_PVRTC_RGB4, null);
		L.RegVar("PVRTC_RGBA4", get_PVRTC_RGBA4, null);
		L.RegVar("ETC_RGB4", get_ETC_RGB4, null);
		L.RegVar("ATC_RGB4", get_ATC_RGB4, null);
		L.RegVar("ATC_RGBA8", get_ATC_RGBA8, null);
		L.RegVar("EAC_R", get_EAC_R, null);
		L.RegVar("EAC_R_SIGNED", get_EAC_R_SIGNED, null);
		L.RegVar("EAC_RG", get_EAC_RG, null);
		L.RegVar("EAC_RG_SIGNED", get_EAC_RG_SIGNED, null);
		L.RegVar("ETC2_RGB", get_ETC2_RGB, null);
		L.RegVar("ETC2_RGBA1", get_ETC2_RGBA1, null);
		L.RegVar("ETC2_RGBA8", get_ETC2_RGBA8, null);
		L.RegVar("ASTC_RGB_4x4", get_ASTC_RGB_4x4, null);
		L.RegVar("ASTC_RGB_5x5", get_ASTC_RGB_5x5, null);
		L.RegVar("ASTC_RGB_6x6", get_ASTC_RGB_6x6, null);
		L.RegVar("ASTC_RGB_8x8", get_ASTC_RGB_8x8, null);
		L.RegVar("ASTC_RGB_10x10", get_ASTC_RGB_10x10, null);
		L.RegVar("ASTC_RGB_12x12", get_ASTC_RGB_12x12, null);
		L.RegVar("ASTC_RGBA_4x4", get_ASTC_RGBA_4x4, null);
		L.RegVar("ASTC_RGBA_5x5", get_ASTC_RGBA_5x5, null);
		L.RegVar("ASTC_RGBA_6x6", get_ASTC_RGBA_6x6, null);
		L.RegVar("ASTC_RGBA_8x8", get_ASTC_RGBA_8x8, null);
		L.RegVar("ASTC_RGBA_10x10", get_ASTC_RGBA_10x10, null);
		L.RegVar("ASTC_RGBA_12x12", get_ASTC_RGBA_12x12, null);
		L.RegVar("ETC_RGB4_3DS", get_ETC_RGB4_3DS, null);
		L.RegVar("ETC_RGBA8_3DS", get_ETC_RGBA8_3DS, null);
		// IntToEnum lives in the same table as the fields and gives Lua a way to get an enum value
		// from a plain number, including numbers with no named field above.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the table is closed. Generic code that asks TypeTraits whether
		// a stack slot holds a TextureFormat runs CheckType, and StackTraits pushes go through
		// Push. Because each closed generic type has its own static fields, these assignments
		// affect only TextureFormat, and a later assignment to either field replaces these
		// delegates.
		LuaInterface.TypeTraits<UnityEngine.TextureFormat>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.TextureFormat>.Push = Push;
	}

	/// <summary>
	/// Adapts the ToLua.Push overload for this enum to the delegate shape StackTraits expects,
	/// taking the raw Lua state pointer rather than a LuaState object.
	/// </summary>
	private static void Push(System.IntPtr L, UnityEngine.TextureFormat arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	/// <summary>
	/// pos is a Lua stack index. The true or false answer comes entirely from
	/// TypeChecker.CheckEnumType, given this enum's Type, so this class adds no rules of its own
	/// about what counts as a TextureFormat.
	/// </summary>
	private static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.TextureFormat), L, pos);
	}

	/// <summary>
	/// The attribute ties the method to the LuaCSFunction delegate type so it can be handed to
	/// native Lua as a callback. On ahead-of-time compiled platforms such callbacks have to be
	/// static methods marked this way, which is why every getter here is a static method with the
	/// same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Alpha8(System.IntPtr L)
	{
		// Any arguments Lua passed are ignored. The getter only pushes its constant onto the stack
		// behind L.
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.Alpha8);
		// A Lua C function returns how many values at the top of the stack are its results, so 1
		// hands back exactly the enum just pushed.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ARGB4444(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ARGB4444);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGB24(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGB24);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGBA32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGBA32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ARGB32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ARGB32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGB565(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGB565);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_R16(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.R16);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DXT1(System.IntPtr L)
	{
		// The delegates passed in Register name these methods directly, so renaming a getter
		// without changing its RegVar line fails to compile instead of mismatching silently.
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.DXT1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DXT5(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.DXT5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGBA4444(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGBA4444);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BGRA32(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.BGRA32);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGBAHalf(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGBAHalf);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RGBAFloat(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.RGBAFloat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_YUY2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.YUY2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BC4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.BC4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BC5(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.BC5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BC6H(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.BC6H);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BC7(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.BC7);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PVRTC_RGB2(System.IntPtr L)
	{
		// Only the name-to-member mapping is fixed in this file. The numeric value behind each
		// member, and so what Push puts on the stack, comes from UnityEngine.TextureFormat itself.
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.PVRTC_RGB2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PVRTC_RGBA2(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.PVRTC_RGBA2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PVRTC_RGB4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.PVRTC_RGB4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PVRTC_RGBA4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.PVRTC_RGBA4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC_RGB4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC_RGB4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ATC_RGB4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ATC_RGB4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ATC_RGBA8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ATC_RGBA8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EAC_R(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.EAC_R);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EAC_R_SIGNED(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.EAC_R_SIGNED);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EAC_RG(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.EAC_RG);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EAC_RG_SIGNED(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.EAC_RG_SIGNED);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC2_RGB(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC2_RGB);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC2_RGBA1(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC2_RGBA1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC2_RGBA8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC2_RGBA8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_4x4(System.IntPtr L)
	{
		// Getters follow the same order as the RegVar lines, which makes it easy to check that
		// every registered key has exactly one matching method.
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_4x4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_5x5(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_5x5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_6x6(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_6x6);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_8x8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_8x8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_10x10(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_10x10);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGB_12x12(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGB_12x12);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_4x4(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_4x4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_5x5(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_5x5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_6x6(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_6x6);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_8x8(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_8x8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_10x10(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_10x10);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ASTC_RGBA_12x12(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_12x12);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC_RGB4_3DS(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC_RGB4_3DS);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ETC_RGBA8_3DS(System.IntPtr L)
	{
		// Like every getter above, this leaves one new value on top of the stack and reports it as
		// the single result.
		LuaInterface.ToLua.Push(L, UnityEngine.TextureFormat.ETC_RGBA8_3DS);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double. In the Lua C API it yields 0 when the value
		// is missing or can't be read as a number, so IntToEnum() with no argument behaves like
		// IntToEnum(0). The cast to int drops any fraction toward zero: 4.9 becomes 4, and -2.7
		// becomes -2.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// Casting an int to an enum does no range check, so every integer produces a
		// TextureFormat. The result equals a named member only when UnityEngine.TextureFormat has
		// a member with that exact value.
		UnityEngine.TextureFormat format = (UnityEngine.TextureFormat)arg0;
		// Uses the same Push path as the named getters, so Lua gets the same kind of value whether
		// it reads a field or converts a number.
		LuaInterface.ToLua.Push(L, format);
		// Argument 1 stays on the stack below the pushed value, but returning 1 tells Lua to take
		// only the top value as the result.
		return 1;
	}
}

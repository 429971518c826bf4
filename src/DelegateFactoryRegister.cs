/*
 * Register builds the delegate tables by reflection over DelegateFactory's own instance methods
 * rather than from a hand-written list. A creator is picked by its shape alone, and its name then
 * locates the matching Check_ and Push_ helpers, so the three have to be added together. The
 * nested ActionEvent and FuncEvent classes are the call targets: Call packs its arguments into an
 * object array for InvokeLua, and FuncEvent also converts and casts what comes back. The named
 * *_Event subclasses add nothing but fix each delegate's argument and return types onto one of
 * those generic bases.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening.Core;

/// <summary>
/// What the DelegateFactory parts call and none of them holds: the creator table, the shared do-nothing
/// defaults, Register, and the *_Event targets whose Call/CallWithSelf run the Lua function.
/// </summary>
public partial class DelegateFactory
{
    /// <summary>
    /// The one shape every value in dict has; each value is bound to the shared factory instance,
    /// so calling it runs the creator method on that instance.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Keyed by the creator's return type. The indexer assignment in Register means two creators
    /// returning the same delegate type leave only one entry, whichever GetMethods listed last.
    /// </summary>
    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// The single instance that every creator, Check_ and Push_ delegate made in Register is bound
    /// to; the static initializer has run before Register can use it.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    System.Action aet;
    UnityEngine.Events.UnityAction aeu;
    System.Predicate<int> aev;
    System.Action<int> aew;
    System.Comparison<int> aex;
    UIEventListener.BaseEvtDelegate aey;
    UIEventListener.BaseEvtDelegateInt aez;
    UIEventListener.PointerEvtDelegate afa;
    UIEventListener.AxisEvtDelegate afb;
    DOGetter<float> afc;
    DOSetter<float> afd;
    DOGetter<double> afe;
    DOSetter<double> aff;
    DOGetter<int> afg;
    DOSetter<int> afh;
    DOGetter<uint> afi;
    DOSetter<uint> afj;
    DOGetter<Rect> aga;
    DOSetter<Rect> agb;
    DOGetter<RectOffset> agc;
    DOSetter<RectOffset> agd;
    Camera.CameraCallback agf;
    Application.AdvertisingIdentifierCallback agg;
    Application.LogCallback agh;
    AudioClip.PCMReaderCallback agi;
    AudioClip.PCMSetPositionCallback agj;
    RectTransform.ReapplyDrivenProperties agk;
    UnityEngine.UI.InputField.OnValidateInput agl;
    UISpriteAnimation.playEnd agm;
    SandyEvent.EventCallback agn;
    TimerData.setFunction ago;
    Canvas.WillRenderCanvases agp;
    DG.Tweening.TweenCallback agq;
    ResTempData.DataCallback agr;
    EventDelegate.Callback ags;

    /// <summary>
    /// Every public creator (LuaFunction, LuaTable, bool) → delegate goes into dict and becomes the maker that
    /// DelegateTraits uses for its type; its Check_/Push_ pair serves TypeTraits/StackTraits.
    /// </summary>
    static void Register()
    {
        // Cleared first so that a second Register rebuilds the table instead of keeping entries
        // from the first run.
        dict.Clear();
        // NonPublic lets the same flags find private Check_ and Push_ helpers, and DeclaredOnly
        // keeps inherited object methods out of the scan. Because only instance methods are
        // listed, the static Register itself is never a candidate.
        const BindingFlags instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        foreach (MethodInfo m in typeof(DelegateFactory).GetMethods(instance))
        {
            ParameterInfo[] ps = m.GetParameters();
            // Only the parameter count and the first parameter type are tested. Any public
            // instance method shaped (LuaFunction, x, y) must really be (LuaFunction, LuaTable,
            // bool) returning a delegate, or CreateDelegate below throws ArgumentException.
            if (!m.IsPublic || ps.Length != 3 || ps[0].ParameterType != typeof(LuaFunction)) continue;
            // The return type becomes the key, e.g. a creator returning System.Action fills
            // dict[typeof(System.Action)] and the traits of System.Action.
            Type t = m.ReturnType;
            dict[t] = (DelegateCreate)Delegate.CreateDelegate(typeof(DelegateCreate), factory, m);
            // The same method is bound a second time as Func<LuaFunction, LuaTable, bool, T>, so
            // DelegateTraits<T>.Init receives a maker typed to T instead of the untyped
            // DelegateCreate.
            Type create = typeof(Func<,,,>).MakeGenericType(typeof(LuaFunction), typeof(LuaTable), typeof(bool), t);
            // Init is found by name on the closed generic type and invoked with a null target
            // because it is static; if it were missing, GetMethod would return null and Invoke
            // would throw.
            typeof(DelegateTraits<>).MakeGenericType(t).GetMethod("Init").Invoke(null, new object[] { Delegate.CreateDelegate(create, factory, m) });
            // For a creator named X this needs an instance method Check_X taking (IntPtr, int) and
            // returning bool; without it, check is null and CreateDelegate throws
            // ArgumentNullException.
            MethodInfo check = typeof(DelegateFactory).GetMethod("Check_" + m.Name, instance);
            // Check is a static field of TypeTraits<T>, so SetValue is given a null target.
            typeof(TypeTraits<>).MakeGenericType(t).GetField("Check").SetValue(null, Delegate.CreateDelegate(typeof(Func<IntPtr, int, bool>), factory, check));
            // Likewise Push_X must exist and take (IntPtr, T) with no return value, matching the
            // Action<IntPtr, T> built on the next line.
            MethodInfo push = typeof(DelegateFactory).GetMethod("Push_" + m.Name, instance);
            typeof(StackTraits<>).MakeGenericType(t).GetField("Push").SetValue(null, Delegate.CreateDelegate(typeof(Action<,>).MakeGenericType(typeof(IntPtr), t), factory, push));
        }
    }

    // The targets: InvokeLua passes self first when the wrapper holds one, so Call and CallWithSelf share a body.
    public class ActionEvent : LuaDelegate
    {
        /// <summary>
        /// self defaults to null, so a target can be built from the Lua function alone.
        /// </summary>
        public ActionEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        /// <summary>
        /// An empty array gives a call with no arguments; whatever InvokeLua returns is discarded.
        /// </summary>
        public void Call() { InvokeLua(new object[0]); }
        public void CallWithSelf() { Call(); }
    }

    public class ActionEvent<T1> : LuaDelegate
    {
        public ActionEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        /// <summary>
        /// The argument is put into an object array, so a value-type T1 is boxed on every call.
        /// </summary>
        public void Call(T1 a1) { InvokeLua(new object[] { a1 }); }
        public void CallWithSelf(T1 a1) { Call(a1); }
    }

    public class ActionEvent<T1, T2> : LuaDelegate
    {
        public ActionEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        public void Call(T1 a1, T2 a2) { InvokeLua(new object[] { a1, a2 }); }
        public void CallWithSelf(T1 a1, T2 a2) { Call(a1, a2); }
    }

    public class ActionEvent<T1, T2, T3> : LuaDelegate
    {
        public ActionEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        public void Call(T1 a1, T2 a2, T3 a3) { InvokeLua(new object[] { a1, a2, a3 }); }
        public void CallWithSelf(T1 a1, T2 a2, T3 a3) { Call(a1, a2, a3); }
    }

    public class FuncEvent<R> : LuaDelegate
    {
        public FuncEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        /// <summary>
        /// The result goes through ToLua.ChangeType with typeof(R) and is then cast; the cast
        /// throws InvalidCastException if what comes back is not an R, or NullReferenceException if
        /// it is null and R is a value type.
        /// </summary>
        public R Call() { return (R)ToLua.ChangeType(InvokeLua(new object[0]), typeof(R)); }
        public R CallWithSelf() { return Call(); }
    }

    public class FuncEvent<T1, R> : LuaDelegate
    {
        public FuncEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        /// <summary>
        /// The last generic argument is always the return type; the ones before it are the
        /// arguments, passed to Lua in order.
        /// </summary>
        public R Call(T1 a1) { return (R)ToLua.ChangeType(InvokeLua(new object[] { a1 }), typeof(R)); }
        public R CallWithSelf(T1 a1) { return Call(a1); }
    }

    public class FuncEvent<T1, T2, R> : LuaDelegate
    {
        public FuncEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        public R Call(T1 a1, T2 a2) { return (R)ToLua.ChangeType(InvokeLua(new object[] { a1, a2 }), typeof(R)); }
        public R CallWithSelf(T1 a1, T2 a2) { return Call(a1, a2); }
    }

    public class FuncEvent<T1, T2, T3, R> : LuaDelegate
    {
        public FuncEvent(LuaFunction func, LuaTable self = null) : base(func, self) { }
        public R Call(T1 a1, T2 a2, T3 a3) { return (R)ToLua.ChangeType(InvokeLua(new object[] { a1, a2, a3 }), typeof(R)); }
        public R CallWithSelf(T1 a1, T2 a2, T3 a3) { return Call(a1, a2, a3); }
    }

    /// <summary>
    /// Each name joins the delegate's namespace and type with underscores and adds _Event; the body
    /// only forwards to the generic base whose type arguments match that delegate.
    /// </summary>
    class System_Action_Event : ActionEvent { public System_Action_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UnityEngine_Events_UnityAction_Event : ActionEvent { public UnityEngine_Events_UnityAction_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// Predicate&lt;int&gt;: one int in, a bool back.
    /// </summary>
    class System_Predicate_int_Event : FuncEvent<int, bool> { public System_Predicate_int_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class System_Action_int_Event : ActionEvent<int> { public System_Action_int_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// Comparison&lt;int&gt;: two ints in, an int back, so the Lua function's result must convert
    /// to int.
    /// </summary>
    class System_Comparison_int_Event : FuncEvent<int, int, int> { public System_Comparison_int_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// The UIEventListener targets all take the GameObject first and then the event data;
    /// BaseEvtDelegateInt adds an int after it.
    /// </summary>
    class UIEventListener_BaseEvtDelegate_Event : ActionEvent<GameObject, BaseEventData> { public UIEventListener_BaseEvtDelegate_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UIEventListener_BaseEvtDelegateInt_Event : ActionEvent<GameObject, BaseEventData, int> { public UIEventListener_BaseEvtDelegateInt_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UIEventListener_PointerEvtDelegate_Event : ActionEvent<GameObject, PointerEventData> { public UIEventListener_PointerEvtDelegate_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UIEventListener_AxisEvtDelegate_Event : ActionEvent<GameObject, AxisEventData> { public UIEventListener_AxisEvtDelegate_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// Each DOTween getter/setter pair maps onto FuncEvent&lt;T&gt; with no arguments and
    /// ActionEvent&lt;T&gt; with one, for the same T.
    /// </summary>
    class DG_Tweening_Core_DOGetter_float_Event : FuncEvent<float> { public DG_Tweening_Core_DOGetter_float_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_float_Event : ActionEvent<float> { public DG_Tweening_Core_DOSetter_float_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_double_Event : FuncEvent<double> { public DG_Tweening_Core_DOGetter_double_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_double_Event : ActionEvent<double> { public DG_Tweening_Core_DOSetter_double_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_int_Event : FuncEvent<int> { public DG_Tweening_Core_DOGetter_int_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_int_Event : ActionEvent<int> { public DG_Tweening_Core_DOSetter_int_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_uint_Event : FuncEvent<uint> { public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_uint_Event : ActionEvent<uint> { public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_long_Event : FuncEvent<long> { public DG_Tweening_Core_DOGetter_long_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_long_Event : ActionEvent<long> { public DG_Tweening_Core_DOSetter_long_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_ulong_Event : FuncEvent<ulong> { public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_ulong_Event : ActionEvent<ulong> { public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_string_Event : FuncEvent<string> { public DG_Tweening_Core_DOGetter_string_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_string_Event : ActionEvent<string> { public DG_Tweening_Core_DOSetter_string_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : FuncEvent<Vector2> { public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : ActionEvent<Vector2> { public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : FuncEvent<Vector3> { public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : ActionEvent<Vector3> { public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : FuncEvent<Vector4> { public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : ActionEvent<Vector4> { public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : FuncEvent<Quaternion> { public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : ActionEvent<Quaternion> { public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : FuncEvent<Color> { public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : ActionEvent<Color> { public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : FuncEvent<Rect> { public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : ActionEvent<Rect> { public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : FuncEvent<RectOffset> { public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : ActionEvent<RectOffset> { public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// From here the Unity callbacks follow their own signatures, e.g. the camera callback takes
    /// the Camera.
    /// </summary>
    class UnityEngine_Camera_CameraCallback_Event : ActionEvent<Camera> { public UnityEngine_Camera_CameraCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// AdvertisingIdentifierCallback passes the advertising id, whether tracking is enabled, and an
    /// error message, in that order.
    /// </summary>
    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : ActionEvent<string, bool, string> { public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// LogCallback passes the log text, the stack trace and the LogType.
    /// </summary>
    class UnityEngine_Application_LogCallback_Event : ActionEvent<string, string, LogType> { public UnityEngine_Application_LogCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UnityEngine_AudioClip_PCMReaderCallback_Event : ActionEvent<float[]> { public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : ActionEvent<int> { public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : ActionEvent<RectTransform> { public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// OnValidateInput passes the text, the character index and the added character, and takes a
    /// char back, converted from the Lua result by FuncEvent.
    /// </summary>
    class UnityEngine_UI_InputField_OnValidateInput_Event : FuncEvent<string, int, char, char> { public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UISpriteAnimation_playEnd_Event : ActionEvent { public UISpriteAnimation_playEnd_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class SandyEvent_EventCallback_Event : ActionEvent<SandyEvent> { public SandyEvent_EventCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class UnityEngine_Canvas_WillRenderCanvases_Event : ActionEvent { public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class DG_Tweening_TweenCallback_Event : ActionEvent { public DG_Tweening_TweenCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    /// <summary>
    /// DataCallback passes the loaded Object first, then its ResTempData.
    /// </summary>
    class ResTempData_DataCallback_Event : ActionEvent<UnityEngine.Object, ResTempData> { public ResTempData_DataCallback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }
    class EventDelegate_Callback_Event : ActionEvent { public EventDelegate_Callback_Event(LuaFunction f, LuaTable s = null) : base(f, s) { } }

    // setFunction takes params object[]: each argument goes to Lua as its own argument.
    class TimerData_setFunction_Event : LuaDelegate
    {
        public TimerData_setFunction_Event(LuaFunction f, LuaTable s = null) : base(f, s) { }
        /// <summary>
        /// The array goes to InvokeLua unchanged. A call with no arguments gives an empty array,
        /// while Call(null) passes a null array rather than one null argument.
        /// </summary>
        public void Call(params object[] args) { InvokeLua(args); }
        /// <summary>
        /// Forwards the same array, so CallWithSelf differs from Call only through what InvokeLua
        /// does with self.
        /// </summary>
        public void CallWithSelf(params object[] args) { Call(args); }
    }
}

/*
 * Turns Lua functions into typed C# delegates for DOTween getters and setters, several Unity and
 * UI callbacks and a few project callback types, and moves such delegates onto the Lua stack. Each
 * delegate type here gets three members: a factory, a Check_ method and a Push_ method. Given a
 * null function, a factory returns one no-op delegate kept in a per-type field, which returns the
 * default value where the delegate type has a return. Otherwise it wraps the function, plus the
 * self table when flag is true, in an event object and binds the delegate to that object's Call or
 * CallWithSelf.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a DOGetter&lt;Rect&gt; whose value comes from Lua. Only two inputs choose the path:
    /// whether func is null, and flag; self is read only on the flag true path, so with flag false
    /// it is ignored and may be null.
    /// </summary>
    public DOGetter<Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The fallback is built on first need and kept in aga, so every later null-func
            // request returns that same instance, and two such results compare equal as delegates.
            if (aga == null)
            {
                aga = () =>
                {
                    // default(Rect) has x, y, width and height all 0, so this getter always yields
                    // a zero-sized Rect at (0, 0).
                    return default(Rect);
                };
            }

            return aga;
        }

        // With flag false the wrapper is built from func alone and the delegate is bound to Call,
        // so self is never handed on.
        if (flag == false)
        {
            var target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            var result = new DOGetter<Rect>(target.Call);
            // The MethodInfo of the bound method can only be read once the delegate exists, so it
            // is copied into the wrapper's method field after construction rather than passed to
            // the constructor; each factory below repeats this step after building its delegate.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true, self goes into the wrapper next to func and the delegate is bound to
            // CallWithSelf instead of Call.
            var target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            var result = new DOGetter<Rect>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	/// <summary>
	/// Reports whether the value at stack index pos in the Lua state L can be taken as a
	/// DOGetter&lt;Rect&gt;; the test itself is done by TypeChecker.CheckDelegateType against that
	/// exact delegate type.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Rect>), L, pos);
    }
    
	/// <summary>
	/// Hands the delegate o to ToLua.Push for the state L; nothing is wrapped or checked here, so a
	/// null o goes to ToLua.Push as is.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DOGetter<Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter counterpart of the Rect getter, with the same null, flag false and flag true
    /// branches, but the delegate takes a Rect and returns nothing.
    /// </summary>
    public DOSetter<Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Shared fallback kept in agb, created once and reused for every null-func request of
            // this type.
            if (agb == null)
            {
                // With no Lua function, the Rect passed in is ignored, so writes through this
                // setter have no effect.
                agb = (Rect param0) =>
                {
                };
            }

            return agb;
        }

        if (flag == false)
        {
            var target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            var result = new DOSetter<Rect>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // self is handed to the wrapper only on this branch; the flag false branch above never
            // reads it.
            var target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            var result = new DOSetter<Rect>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        // Same check as the other Check_ methods, against DOSetter<Rect>; the getter and setter
        // types are distinct, so a value fitting one is tested separately for the other.
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Rect>), L, pos);
    }
    
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DOSetter<Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same three-way shape as the Rect getter, for RectOffset.
    /// </summary>
    public DOGetter<RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agc == null)
            {
                agc = () =>
                {
                    // RectOffset is a class, so default(RectOffset) is null: this fallback yields
                    // null, unlike the Rect fallback, which yields a zeroed struct. Code reading
                    // through it must allow for a null result.
                    return default(RectOffset);
                };
            }

            return agc;
        }

        if (flag == false)
        {
            var target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            var result = new DOGetter<RectOffset>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            var result = new DOGetter<RectOffset>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<RectOffset>), L, pos);
    }
    
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DOGetter<RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    public DOSetter<RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agd == null)
            {
                // The no-op setter ignores whatever RectOffset it is given, null included.
                agd = (RectOffset param0) =>
                {
                };
            }

            return agd;
        }

        if (flag == false)
        {
            var target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            var result = new DOSetter<RectOffset>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            var result = new DOSetter<RectOffset>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<RectOffset>), L, pos);
    }
    
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DOSetter<RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as a Camera.CameraCallback, whose single argument is a Camera; the null
    /// and flag branches work as in the getters above.
    /// </summary>
    public Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agf == null)
            {
                // Fallback accepts the camera and does nothing with it.
                agf = (Camera param0) =>
                {
                };
            }

            return agf;
        }

        if (flag == false)
        {
            var target = new UnityEngine_Camera_CameraCallback_Event(func);
            var result = new Camera.CameraCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            var result = new Camera.CameraCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Camera.CameraCallback), L, pos);
    }
    
	void Push_UnityEngine_Camera_CameraCallback(IntPtr L, Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as Application.AdvertisingIdentifierCallback, which takes two strings
    /// and a bool and returns nothing.
    /// </summary>
    public Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agg == null)
            {
                // The lambda spells out all three parameter types so it matches the delegate's
                // signature exactly; it then discards them.
                agg = (string param0,bool param1,string param2) =>
                {
                };
            }

            return agg;
        }

        if (flag == false)
        {
            var target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            var result = new Application.AdvertisingIdentifierCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            var result = new Application.AdvertisingIdentifierCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Application.AdvertisingIdentifierCallback), L, pos);
    }
    
	void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Application.LogCallback, whose arguments are two strings and a LogType.
    /// </summary>
    public Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agh == null)
            {
                // The fallback drops the two strings and the LogType without acting on them.
                agh = (string param0,string param1,LogType param2) =>
                {
                };
            }

            return agh;
        }

        if (flag == false)
        {
            var target = new UnityEngine_Application_LogCallback_Event(func);
            var result = new Application.LogCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_Application_LogCallback_Event(func, self);
            var result = new Application.LogCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Application.LogCallback), L, pos);
    }
    
	void Push_UnityEngine_Application_LogCallback(IntPtr L, Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMReaderCallback, which receives a float array to fill.
    /// </summary>
    public AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agi == null)
            {
                // The no-op reader writes nothing into the array, so the buffer keeps whatever
                // values it already held when handed in.
                agi = (float[] param0) =>
                {
                };
            }

            return agi;
        }

        if (flag == false)
        {
            var target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            var result = new AudioClip.PCMReaderCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            var result = new AudioClip.PCMReaderCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AudioClip.PCMReaderCallback), L, pos);
    }
    
	void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as AudioClip.PCMSetPositionCallback, taking a single int.
    /// </summary>
    public AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agj == null)
            {
                // The int position is ignored by the fallback.
                agj = (int param0) =>
                {
                };
            }

            return agj;
        }

        if (flag == false)
        {
            var target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            var result = new AudioClip.PCMSetPositionCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            var result = new AudioClip.PCMSetPositionCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AudioClip.PCMSetPositionCallback), L, pos);
    }
    
	void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as RectTransform.ReapplyDrivenProperties, taking the RectTransform.
    /// </summary>
    public RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agk == null)
            {
                // Fallback ignores the RectTransform it receives.
                agk = (RectTransform param0) =>
                {
                };
            }

            return agk;
        }

        if (flag == false)
        {
            var target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            var result = new RectTransform.ReapplyDrivenProperties(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
            var result = new RectTransform.ReapplyDrivenProperties(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(RectTransform.ReapplyDrivenProperties), L, pos);
    }
    
	void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unlike most callbacks here, InputField.OnValidateInput returns a value, a char, so its
    /// fallback must produce one as well.
    /// </summary>
    public InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agl == null)
            {
                agl = (string param0,int param1,char param2) =>
                {
                    // default(char) is '\0'; the fallback returns it for every input, whatever
                    // string, index and char arrive.
                    return default(char);
                };
            }

            return agl;
        }

        if (flag == false)
        {
            var target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            var result = new InputField.OnValidateInput(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            var result = new InputField.OnValidateInput(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(InputField.OnValidateInput), L, pos);
    }
    
	void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, InputField.OnValidateInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as UISpriteAnimation.playEnd, a delegate with no arguments and no
    /// return.
    /// </summary>
    public UISpriteAnimation.playEnd UISpriteAnimation_playEnd(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agm == null)
            {
                // Parameterless no-op, shared through agm.
                agm = () =>
                {
                };
            }

            return agm;
        }

        if (flag == false)
        {
            var target = new UISpriteAnimation_playEnd_Event(func);
            var result = new UISpriteAnimation.playEnd(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UISpriteAnimation_playEnd_Event(func, self);
            var result = new UISpriteAnimation.playEnd(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UISpriteAnimation_playEnd(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UISpriteAnimation.playEnd), L, pos);
    }
    
	void Push_UISpriteAnimation_playEnd(IntPtr L, UISpriteAnimation.playEnd o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as SandyEvent.EventCallback, which takes a SandyEvent.
    /// </summary>
    public SandyEvent.EventCallback SandyEvent_EventCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agn == null)
            {
                // The SandyEvent argument is ignored by the fallback.
                agn = (SandyEvent param0) =>
                {
                };
            }

            return agn;
        }

        if (flag == false)
        {
            var target = new SandyEvent_EventCallback_Event(func);
            var result = new SandyEvent.EventCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new SandyEvent_EventCallback_Event(func, self);
            var result = new SandyEvent.EventCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_SandyEvent_EventCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(SandyEvent.EventCallback), L, pos);
    }
    
	void Push_SandyEvent_EventCallback(IntPtr L, SandyEvent.EventCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as TimerData.setFunction; the null and flag branches match the
    /// factories above.
    /// </summary>
    public TimerData.setFunction TimerData_setFunction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (ago == null)
            {
                // param0 has no written type; the compiler infers it from TimerData.setFunction's
                // parameter, so this lambda follows that delegate's signature.
                ago = (param0) =>
                {
                };
            }

            return ago;
        }

        if (flag == false)
        {
            var target = new TimerData_setFunction_Event(func);
            var result = new TimerData.setFunction(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new TimerData_setFunction_Event(func, self);
            var result = new TimerData.setFunction(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_TimerData_setFunction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TimerData.setFunction), L, pos);
    }
    
	void Push_TimerData_setFunction(IntPtr L, TimerData.setFunction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as Canvas.WillRenderCanvases, which has no arguments.
    /// </summary>
    public Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agp == null)
            {
                // Parameterless no-op, created once and kept in agp.
                agp = () =>
                {
                };
            }

            return agp;
        }

        if (flag == false)
        {
            var target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
            var result = new Canvas.WillRenderCanvases(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
            var result = new Canvas.WillRenderCanvases(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Canvas.WillRenderCanvases), L, pos);
    }
    
	void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as DOTween's TweenCallback, which has no arguments and no return.
    /// </summary>
    public TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agq == null)
            {
                // Without a Lua function, the callback does nothing when invoked.
                agq = () =>
                {
                };
            }

            return agq;
        }

        if (flag == false)
        {
            var target = new DG_Tweening_TweenCallback_Event(func);
            var result = new TweenCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new DG_Tweening_TweenCallback_Event(func, self);
            var result = new TweenCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TweenCallback), L, pos);
    }
    
	void Push_DG_Tweening_TweenCallback(IntPtr L, TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as ResTempData.DataCallback, taking an Object and a ResTempData.
    /// </summary>
    public ResTempData.DataCallback ResTempData_DataCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (agr == null)
            {
                // Object here resolves to UnityEngine.Object through the using alias at the top of
                // the file, not to System.Object. The fallback ignores both arguments.
                agr = (Object param0,ResTempData param1) =>
                {
                };
            }

            return agr;
        }

        if (flag == false)
        {
            var target = new ResTempData_DataCallback_Event(func);
            var result = new ResTempData.DataCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            // As in every factory, flag true keeps self with func in the wrapper and binds
            // CallWithSelf.
            var target = new ResTempData_DataCallback_Event(func, self);
            var result = new ResTempData.DataCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_ResTempData_DataCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(ResTempData.DataCallback), L, pos);
    }
    
	void Push_ResTempData_DataCallback(IntPtr L, ResTempData.DataCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wraps a Lua function as EventDelegate.Callback, which has no arguments.
    /// </summary>
    public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (ags == null)
            {
                // Parameterless no-op kept in ags and returned for every null-func request.
                ags = () =>
                {
                };
            }

            return ags;
        }

        if (flag == false)
        {
            var target = new EventDelegate_Callback_Event(func);
            var result = new EventDelegate.Callback(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            var target = new EventDelegate_Callback_Event(func, self);
            var result = new EventDelegate.Callback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

	bool Check_EventDelegate_Callback(IntPtr L, int pos)
    {
        // Tests the Lua value at pos against EventDelegate.Callback through
        // TypeChecker.CheckDelegateType, like the other Check_ methods.
        return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos);
    }
    
	/// <summary>
	/// Pushes an EventDelegate.Callback through ToLua.Push, unchanged, as the other Push_ methods
	/// do.
	/// </summary>
	void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o)
    {
        ToLua.Push(L, o);
    }
}

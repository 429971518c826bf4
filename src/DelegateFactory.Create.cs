/*
 * Turns Lua functions into typed .NET delegates and takes them back out of multicast delegates.
 * The static CreateDelegate overloads look up a per-type factory in dict. They then either reuse a
 * LuaDelegate the function's LuaState already holds for the same function (and self table), or
 * call the factory and register the new wrapper with that state. Each factory method builds a
 * typed _Event wrapper, binds its Call or CallWithSelf method and records that MethodInfo so a
 * cached wrapper can be rebound later; a null function instead yields a lazily created no-op kept
 * in a field. The RemoveDelegate overloads drop one matching Lua-backed entry from an invocation
 * list and queue its Lua references for delayed disposal, while the Check_ and Push_ pairs forward
 * type checks and stack pushes to TypeChecker and ToLua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using DG.Tweening.Core;
public partial class DelegateFactory
{
    /// <summary>
    /// Returns a delegate of type t that calls func without a self table. A factory for t must be
    /// registered in dict, or a LuaException naming the type is thrown before func is looked at.
    /// With func null the factory's shared no-op delegate comes back and nothing is registered with
    /// any LuaState.
    /// </summary>
    public static Delegate CreateDelegate(Type t , LuaFunction func = null)
    {
        DelegateCreate flag = null;

        if(!dict.TryGetValue(t, out flag))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            // The LuaState is taken from func itself, so the cache consulted and updated below
            // belongs to the Lua VM that owns this function.
            LuaState state = func.GetLuaState();
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {
                // Reuse path: a new delegate of type t is built over the cached wrapper, using the
                // MethodInfo the factory stored in target.method (Call, for wrappers made by this
                // overload). A second request for the same func therefore gets a delegate whose
                // Target is the same LuaDelegate as the first.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // Cache miss: the factory builds a fresh wrapper around func, and false selects its
            // Call method, which passes no self.
            Delegate d = flag(func, null, false);
            target = d.Target as LuaDelegate;
            // The wrapper is recovered from the new delegate's Target and registered under func,
            // so the next request for this function takes the reuse path above.
            state.AddLuaDelegate(target, func);
            return d;
        }

        // With no function there is nothing to cache; the factory returns its no-op, and the false
        // flag has no effect on that branch.
        return flag(null, null, false);
    }


    /// <summary>
    /// Same flow as the single-argument overload, but the cache lookup and registration also take
    /// self, and the factory is called with true so the wrapper binds CallWithSelf and hands self
    /// to the Lua function on each call.
    /// </summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        DelegateCreate flag = null;

        if (!dict.TryGetValue(t, out flag))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // The lookup passes self as well, so a wrapper registered for func alone is not what
            // this call is asking for.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return Delegate.CreateDelegate(t, target, target.method);
            }
            // true makes the factory bind CallWithSelf and record that method, so a later cache
            // hit rebinds to the self-passing call as well.
            Delegate d = flag(func, self, true);
            target = d.Target as LuaDelegate;
            state.AddLuaDelegate(target, func, self);
            return d;
        }

        // The factories test func before flag, so true still yields the shared no-op here.
        return flag(null, null, true);
    }

    /// <summary>
    /// Removes from obj the first invocation-list entry whose LuaDelegate wraps func, comparing the
    /// func references with ==. func's LuaState is fetched first and obj's invocation list next, so
    /// neither may be null. Returns the shortened delegate, which Delegate.Remove makes null when
    /// the last entry goes; when nothing matches, obj comes back unchanged.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, LuaFunction func)
    {
        LuaState state = func.GetLuaState();
        var ds = obj.GetInvocationList();


        for (int i = 0; i < ds.Length; i++)
        {
            // Entries bound to ordinary C# methods have targets that are not LuaDelegate; they
            // fail the cast and are skipped.
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            if (ld != null && ld.func == func)
            {
                // The entry taken from the list itself is removed, so the exact element goes even
                // if several entries wrap the same function.
                obj = Delegate.Remove(obj, ds[i]);
                // This overload queues only the wrapper's func for delayed disposal on the state.
                state.DelayDispose(ld.func);
                // Stops after one removal: for a list [A wrapping f, B wrapping f], the result is
                // [B], and a second call is needed to drop B.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj, with extra cleanup when dg is backed by Lua. A dg whose Target is not a
    /// LuaDelegate is handed straight to Delegate.Remove with its own matching rules and no
    /// disposal. dg must be non-null, since its Target is read first.
    /// </summary>
    public static Delegate RemoveDelegate(Delegate obj, Delegate dg)
    {
        LuaDelegate ld = dg.Target as LuaDelegate;

        if(ld == null)
        {
            obj = Delegate.Remove(obj, dg);
            return obj;
        }

        // For a Lua-backed dg the state comes from the wrapper's function, so ld.func must be set.
        LuaState state = ld.func.GetLuaState();
        var ds = obj.GetInvocationList();

        

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate dt = ds[i].Target as LuaDelegate;

            // Matches on wrapper identity rather than on func. An entry counts only if it shares
            // dg's LuaDelegate, as it does when both delegates came through CreateDelegate's cache
            // for the same func and self.
            if (dt != null && dt == ld)
            {
                // Removes the list element ds[i], not dg, so the entry goes even when dg is a
                // separate delegate object over the same wrapper.
                obj = Delegate.Remove(obj, ds[i]);
                // Both the function and the self table of the removed wrapper are queued for
                // delayed disposal, then the loop stops after this first match.
                state.DelayDispose(dt.func);
                state.DelayDispose(dt.self);
                break;
            }
        }

        return obj;
    }



    /// <summary>
    /// Factory for System.Action, with the (func, self, flag) shape that CreateDelegate calls
    /// through its DelegateCreate values. flag chooses between the wrapper's Call and CallWithSelf
    /// methods; self matters only when flag is true.
    /// </summary>
    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The first null request creates the no-op and stores it in aet; every later null
            // request on this instance returns that same object.
            if (aet == null) aet = () =>
            {
                return;
            };
            return aet;
        }

        // With flag false, any self passed in is ignored and the wrapper is built from func alone.
        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            System.Action result = target.Call;
            // Recording the MethodInfo of Call on the wrapper is what lets CreateDelegate rebuild
            // a delegate of this type from a cached LuaDelegate without calling the factory again.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);
            // CallWithSelf is bound instead, and its MethodInfo is recorded so a cache hit for the
            // same func and self rebinds to the self-passing call.
            System.Action result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Asks TypeChecker whether the Lua value at stack position pos of L is acceptable as a
    /// System.Action.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes o onto the Lua stack of L through ToLua.Push's general delegate overload.
    /// </summary>
    void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same factory pattern for UnityAction: parameterless, with the shared no-op cached in aeu and
    /// the Event wrapper's Call or CallWithSelf bound by flag.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aeu == null) aeu = () =>
            {
                return;
            };
            return aeu;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The typeof argument fixes which delegate type TypeChecker checks against; each Check_ method
    /// differs only in this type.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For Predicate&lt;int&gt;, the no-op in aev returns default(bool), so a null func gives a
    /// predicate that answers false for every int.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aev == null) aev = (param0) =>
            {
                return default(System.Boolean);
            };
            return aev;
        }

        if (!flag)
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            System.Predicate<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The closed generic Predicate&lt;int&gt; is what gets checked, not the open Predicate type.
    /// </summary>
    bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For Action&lt;int&gt;, the no-op cached in aew accepts its int argument and discards it.
    /// </summary>
    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aew == null) aew = (param0) =>
            {
                return;
            };
            return aew;
        }

        if (!flag)
        {
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            System.Action<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    void Push_System_Action_int(IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For Comparison&lt;int&gt;, the no-op in aex returns 0 for every pair, reporting any two ints
    /// as equal.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aex == null) aex = (param0, param1) =>
            {
                return default(System.Int32);
            };
            return aex;
        }

        if (!flag)
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<int> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<int> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For the two-argument BaseEvtDelegate, the no-op in aey takes both parameters and does
    /// nothing; the wrapper's Call receives the same two arguments when func is given.
    /// </summary>
    public UIEventListener.BaseEvtDelegate UIEventListener_BaseEvtDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aey == null) aey = (param0, param1) =>
            {
                return;
            };
            return aey;
        }

        if (!flag)
        {
            UIEventListener_BaseEvtDelegate_Event target = new UIEventListener_BaseEvtDelegate_Event(func);
            UIEventListener.BaseEvtDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UIEventListener_BaseEvtDelegate_Event target = new UIEventListener_BaseEvtDelegate_Event(func, self);
            UIEventListener.BaseEvtDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_UIEventListener_BaseEvtDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.BaseEvtDelegate), L, pos);
    }

    void Push_UIEventListener_BaseEvtDelegate(IntPtr L, UIEventListener.BaseEvtDelegate o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// BaseEvtDelegateInt takes three parameters, so its no-op lambda in aez declares param0
    /// through param2.
    /// </summary>
    public UIEventListener.BaseEvtDelegateInt UIEventListener_BaseEvtDelegateInt(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aez == null) aez = (param0, param1, param2) =>
            {
                return;
            };
            return aez;
        }

        if (!flag)
        {
            UIEventListener_BaseEvtDelegateInt_Event target = new UIEventListener_BaseEvtDelegateInt_Event(func);
            UIEventListener.BaseEvtDelegateInt result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UIEventListener_BaseEvtDelegateInt_Event target = new UIEventListener_BaseEvtDelegateInt_Event(func, self);
            UIEventListener.BaseEvtDelegateInt result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_UIEventListener_BaseEvtDelegateInt(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.BaseEvtDelegateInt), L, pos);
    }

    void Push_UIEventListener_BaseEvtDelegateInt(IntPtr L, UIEventListener.BaseEvtDelegateInt o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same pattern for PointerEvtDelegate, a two-parameter void delegate; its no-op is cached in
    /// afa.
    /// </summary>
    public UIEventListener.PointerEvtDelegate UIEventListener_PointerEvtDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afa == null) afa = (param0, param1) =>
            {
                return;
            };
            return afa;
        }

        if (!flag)
        {
            UIEventListener_PointerEvtDelegate_Event target = new UIEventListener_PointerEvtDelegate_Event(func);
            UIEventListener.PointerEvtDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UIEventListener_PointerEvtDelegate_Event target = new UIEventListener_PointerEvtDelegate_Event(func, self);
            UIEventListener.PointerEvtDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_UIEventListener_PointerEvtDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.PointerEvtDelegate), L, pos);
    }

    void Push_UIEventListener_PointerEvtDelegate(IntPtr L, UIEventListener.PointerEvtDelegate o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same pattern for AxisEvtDelegate, also two parameters and void; its no-op is cached in afb.
    /// </summary>
    public UIEventListener.AxisEvtDelegate UIEventListener_AxisEvtDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afb == null) afb = (param0, param1) =>
            {
                return;
            };
            return afb;
        }

        if (!flag)
        {
            UIEventListener_AxisEvtDelegate_Event target = new UIEventListener_AxisEvtDelegate_Event(func);
            UIEventListener.AxisEvtDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UIEventListener_AxisEvtDelegate_Event target = new UIEventListener_AxisEvtDelegate_Event(func, self);
            UIEventListener.AxisEvtDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_UIEventListener_AxisEvtDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIEventListener.AxisEvtDelegate), L, pos);
    }

    void Push_UIEventListener_AxisEvtDelegate(IntPtr L, UIEventListener.AxisEvtDelegate o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For DOGetter&lt;float&gt;, the no-op in afc takes no arguments and returns default(float),
    /// which is 0, so a getter made without a function always reads 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Single> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afc == null) afc = () =>
            {
                return default(System.Single);
            };
            return afc;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<System.Single> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Single> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Single>), L, pos);
    }

    /// <summary>
    /// Pushes the getter to Lua the same way as every other delegate type in this class.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// For DOSetter&lt;float&gt;, the no-op in afd accepts the float and discards it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Single> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afd == null) afd = (param0) =>
            {
                return;
            };
            return afd;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<System.Single> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Single> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same getter pattern for double; the no-op in afe returns 0.0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afe == null) afe = () =>
            {
                return default(System.Double);
            };
            return afe;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<System.Double> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same setter pattern for double; the no-op in aff discards its value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (aff == null) aff = (param0) =>
            {
                return;
            };
            return aff;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<System.Double> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Double> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same getter pattern for int; the no-op in afg returns 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afg == null) afg = () =>
            {
                return default(System.Int32);
            };
            return afg;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<System.Int32> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<System.Int32> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same setter pattern for int; the no-op in afh discards its value.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afh == null) afh = (param0) =>
            {
                return;
            };
            return afh;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<System.Int32> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<System.Int32> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same getter pattern for uint; the no-op in afi returns default(uint), 0.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afi == null) afi = () =>
            {
                return default(System.UInt32);
            };
            return afi;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DG.Tweening.Core.DOGetter<System.UInt32> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DG.Tweening.Core.DOGetter<System.UInt32> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }




    /// <summary>
    /// Same setter pattern for uint; the no-op in afj discards its value, and a non-null func goes
    /// to a DG_Tweening_Core_DOSetter_uint_Event wrapper.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (afj == null) afj = (param0) =>
            {
                return;
            };
            return afj;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DG.Tweening.Core.DOSetter<System.UInt32> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DG.Tweening.Core.DOSetter<System.UInt32> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks against DOSetter&lt;uint&gt;, the closed type this factory produces.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), L, pos);
    }

    /// <summary>
    /// Pushes the uint setter onto L through ToLua.Push, matching the other Push_ methods.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }
}

/*
 * Builds DOTween getter and setter delegates (DOGetter<T> and DOSetter<T>) for long, ulong,
 * string, Vector2, Vector3, Vector4, Quaternion and Color out of Lua functions, and checks or
 * pushes such delegates on a Lua stack. For each type a factory method takes a LuaFunction, a
 * LuaTable and a flag: a null function yields a shared static placeholder delegate, otherwise a
 * per-type _Event wrapper object is built and one of its methods is returned as the delegate. The
 * static default fields are the only state shared between calls; each is filled on the first
 * null-function request for its type and reused afterwards. Each factory is paired with a Check_
 * method, which asks TypeChecker whether a stack slot can be taken as that delegate type, and a
 * Push_ method, which hands a delegate to ToLua.Push.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class DelegateFactory
{



    /// <summary>
    /// Cached placeholder delegates, one per getter or setter type. They are static, so every
    /// DelegateFactory instance shares them. Each starts null and is assigned only inside its
    /// matching factory method when that method receives a null LuaFunction; from then on the same
    /// delegate object is returned for every later null request of that type.
    /// </summary>
    static DG.Tweening.Core.DOGetter<long> _DG_Tweening_Core_DOGetter_long_Default;
    /// <summary>
    /// Setter placeholders take a value and discard it, so a tween that writes through one changes
    /// nothing.
    /// </summary>
    static DG.Tweening.Core.DOSetter<long> _DG_Tweening_Core_DOSetter_long_Default;
    static DG.Tweening.Core.DOGetter<ulong> _DG_Tweening_Core_DOGetter_ulong_Default;
    static DG.Tweening.Core.DOSetter<ulong> _DG_Tweening_Core_DOSetter_ulong_Default;
    /// <summary>
    /// The string getter placeholder yields null, because default(string) is a null reference, not
    /// an empty string.
    /// </summary>
    static DG.Tweening.Core.DOGetter<string> _DG_Tweening_Core_DOGetter_string_Default;
    static DG.Tweening.Core.DOSetter<string> _DG_Tweening_Core_DOSetter_string_Default;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector2> _DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Default;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector2> _DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Default;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector3> _DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Default;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector3> _DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Default;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector4> _DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Default;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector4> _DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Default;
    /// <summary>
    /// The Quaternion getter placeholder returns default(Quaternion), whose four components are all
    /// zero; that is not Quaternion.identity, which is (0,0,0,1).
    /// </summary>
    static DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> _DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Default;
    static DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> _DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Default;
    /// <summary>
    /// The Color getter placeholder returns default(Color), which is (0,0,0,0): black with zero
    /// alpha.
    /// </summary>
    static DG.Tweening.Core.DOGetter<UnityEngine.Color> _DG_Tweening_Core_DOGetter_UnityEngine_Color_Default;
    static DG.Tweening.Core.DOSetter<UnityEngine.Color> _DG_Tweening_Core_DOSetter_UnityEngine_Color_Default;
    /// <summary>
    /// Turns a Lua function into a DOGetter&lt;long&gt;. There are three outcomes: a null func
    /// gives the shared placeholder that returns 0; flag true builds a wrapper from func and self
    /// and binds the delegate to CallWithSelf; flag false builds a wrapper from func alone and
    /// binds the delegate to Call, so self is unused on that path.
    /// </summary>
    public DG.Tweening.Core.DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
	{
        // A null function is not treated as an error. The caller still receives a callable
        // delegate, not null, and self and flag are ignored on this path.
        if (func == null)
        {
            // Lazy fill: the first null request creates the lambda and later ones reuse it, so two
            // calls with func null return reference-equal delegates.
            if (_DG_Tweening_Core_DOGetter_long_Default == null)
            {
                // When invoked, this placeholder returns 0L and never touches Lua.
                _DG_Tweening_Core_DOGetter_long_Default = () => { return default(long); };
            }
            return _DG_Tweening_Core_DOGetter_long_Default;
        }

        // The flag picks which wrapper method backs the delegate. When it is true, the self table
        // is also passed into the wrapper's constructor alongside func.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            // The method-group conversion binds the delegate to this particular wrapper instance.
            // Each call with a non-null func therefore creates a new wrapper and a new delegate,
            // so two calls with the same func give two distinct delegates.
            DG.Tweening.Core.DOGetter<long> result = target.CallWithSelf;
            // Stores on the wrapper the MethodInfo of the method the delegate is bound to,
            // CallWithSelf here. This has to follow the line above, because the MethodInfo is read
            // from the delegate just built.
            target.method = result.Method;
            return result;
        }
        else
        {
            // The single-argument constructor is used here, so self is dropped even when it is
            // non-null.
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            // Bound to Call rather than CallWithSelf, so the MethodInfo stored next is that of
            // Call.
            DG.Tweening.Core.DOGetter<long> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Returns TypeChecker's verdict on whether the Lua value at stack index pos can be accepted as
	/// a DOGetter&lt;long&gt;. The answer depends only on the type token and the stack slot, not on
	/// any field of this factory.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<long>), L, pos);
	}

	/// <summary>
	/// Pushes an existing DOGetter&lt;long&gt; onto the Lua state L through ToLua.Push. No wrapping
	/// or placeholder substitution happens here; o is passed through as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Makes a DOSetter&lt;long&gt; with the same three-way choice as the getter factory. The
    /// null-function placeholder accepts a long and ignores it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_long_Default == null)
            {
                // Passing any value to this placeholder, for example 42, has no effect anywhere.
                _DG_Tweening_Core_DOSetter_long_Default = (long param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_long_Default;
        }

        // True selects the wrapper that keeps self and binds to CallWithSelf; false keeps only
        // func.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DG.Tweening.Core.DOSetter<long> result = target.CallWithSelf;
            // Records the MethodInfo of CallWithSelf, read back from the delegate created on the
            // line above.
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            // With flag false the delegate is bound to the wrapper's Call method.
            DG.Tweening.Core.DOSetter<long> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Same TypeChecker query as the other Check_ methods, keyed on typeof(DOSetter&lt;long&gt;).
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<long>), L, pos);
	}

	/// <summary>
	/// Hands the setter to ToLua.Push unchanged.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// The ulong counterpart of the long getter factory; only the type arguments differ. Its
    /// placeholder returns 0UL.
    /// </summary>
    public DG.Tweening.Core.DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_ulong_Default == null)
            {
                // Cached after the first null request, so later null requests reuse this lambda.
                _DG_Tweening_Core_DOGetter_ulong_Default = () => { return default(ulong); };
            }
            return _DG_Tweening_Core_DOGetter_ulong_Default;
        }

        // As in the other factories, flag decides whether self reaches the wrapper.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DG.Tweening.Core.DOGetter<ulong> result = target.CallWithSelf;
            // The MethodInfo is taken from the bound delegate, so it names CallWithSelf on this
            // path.
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DG.Tweening.Core.DOGetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against DOGetter&lt;ulong&gt;, a delegate type separate from
	/// DOGetter&lt;long&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<ulong>), L, pos);
	}

	/// <summary>
	/// Pushes the ulong getter as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;ulong&gt;. A null func gives a placeholder that drops its argument;
    /// otherwise a new wrapper is created on every call.
    /// </summary>
    public DG.Tweening.Core.DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_ulong_Default == null)
            {
                _DG_Tweening_Core_DOSetter_ulong_Default = (ulong param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_ulong_Default;
        }

        // Flag true keeps self inside the wrapper; flag false ignores it.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DG.Tweening.Core.DOSetter<ulong> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            // Call-bound delegate; self plays no part on this path.
            DG.Tweening.Core.DOSetter<ulong> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;ulong&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<ulong>), L, pos);
	}

	/// <summary>
	/// Forwards the delegate to ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<ulong> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;string&gt;. With a null func, a tween reading through the result gets a
    /// null reference, not "".
    /// </summary>
    public DG.Tweening.Core.DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_string_Default == null)
            {
                _DG_Tweening_Core_DOGetter_string_Default = () => { return default(string); };
            }
            return _DG_Tweening_Core_DOGetter_string_Default;
        }

        // A non-null func always produces a new wrapper; only the bound method and the presence of
        // self depend on the flag.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func, self);
            DG.Tweening.Core.DOGetter<string> result = target.CallWithSelf;
            // The stored MethodInfo matches CallWithSelf because it is read from the delegate, not
            // named directly.
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DG.Tweening.Core.DOGetter<string> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Asks whether the value at pos is acceptable as a DOGetter&lt;string&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<string>), L, pos);
	}

	/// <summary>
	/// Pushes the string getter unchanged.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<string> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;string&gt;. The null placeholder ignores whatever string, null
    /// included, is passed in.
    /// </summary>
    public DG.Tweening.Core.DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_string_Default == null)
            {
                _DG_Tweening_Core_DOSetter_string_Default = (string param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_string_Default;
        }

        // Chooses between the self-carrying wrapper and the func-only wrapper.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func, self);
            DG.Tweening.Core.DOSetter<string> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Func-only wrapper; self is not passed on.
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DG.Tweening.Core.DOSetter<string> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query keyed on typeof(DOSetter&lt;string&gt;).
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<string>), L, pos);
	}

	/// <summary>
	/// Hands the delegate to ToLua.Push without change.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<string> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;Vector2&gt;. The placeholder returns default(Vector2), that is (0,0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Default == null)
            {
                _DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Default = () => { return default(UnityEngine.Vector2); };
            }
            return _DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Default;
        }

        // Flag true binds to CallWithSelf with self kept; flag false binds to Call.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against the Vector2 getter delegate type.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector2 getter as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;Vector2&gt;. With a null func, a written value such as (1,2) is
    /// discarded.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Default == null)
            {
                _DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Default = (UnityEngine.Vector2 param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Default;
        }

        // The same branch as every other factory: the flag selects the wrapper constructor and the
        // bound method.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;Vector2&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
	}

	/// <summary>
	/// Forwards the setter to ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;Vector3&gt;. The placeholder returns default(Vector3), which equals
    /// Vector3.zero, (0,0,0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Default == null)
            {
                _DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Default = () => { return default(UnityEngine.Vector3); };
            }
            return _DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Default;
        }

        // Non-null func: a new wrapper per call, with self kept only when flag is true.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against DOGetter&lt;Vector3&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector3 getter unchanged.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;Vector3&gt;. The placeholder ignores its argument, so no target ever
    /// changes through it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Default == null)
            {
                _DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Default = (UnityEngine.Vector3 param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Default;
        }

        // Flag true passes self into the wrapper; flag false leaves it out.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;Vector3&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
	}

	/// <summary>
	/// Hands the Vector3 setter to ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;Vector4&gt;. The placeholder returns (0,0,0,0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Default == null)
            {
                _DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Default = () => { return default(UnityEngine.Vector4); };
            }
            return _DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Default;
        }

        // The choice between CallWithSelf and Call is made here, as in the other factories.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against DOGetter&lt;Vector4&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Pushes the Vector4 getter as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;Vector4&gt;. The placeholder drops every value written to it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Default == null)
            {
                _DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Default = (UnityEngine.Vector4 param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Default;
        }

        // Flag true keeps self in the wrapper; flag false does not.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;Vector4&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
	}

	/// <summary>
	/// Forwards the delegate to ToLua.Push unchanged.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;Quaternion&gt;. With a null func, the returned rotation is the all-zero
    /// value described at the cached field, not a usable rotation.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Default == null)
            {
                _DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Default = () => { return default(UnityEngine.Quaternion); };
            }
            return _DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Default;
        }

        // Flag true binds to CallWithSelf and keeps self; flag false binds to Call.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against DOGetter&lt;Quaternion&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Pushes the Quaternion getter as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;Quaternion&gt;. The placeholder discards any rotation passed to it.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Default == null)
            {
                _DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Default = (UnityEngine.Quaternion param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Default;
        }

        // A non-null func leads to a new wrapper on every call, whichever branch is taken.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;Quaternion&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
	}

	/// <summary>
	/// Hands the Quaternion setter to ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOGetter&lt;Color&gt;. The placeholder returns zero-alpha black, (0,0,0,0).
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOGetter_UnityEngine_Color_Default == null)
            {
                _DG_Tweening_Core_DOGetter_UnityEngine_Color_Default = () => { return default(UnityEngine.Color); };
            }
            return _DG_Tweening_Core_DOGetter_UnityEngine_Color_Default;
        }

        // Flag true passes self into the wrapper and binds CallWithSelf; flag false binds Call.
        if (flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// Checks the slot at pos against DOGetter&lt;Color&gt;.
	/// </summary>
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Pushes the Color getter unchanged.
	/// </summary>
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }



    /// <summary>
    /// Builds a DOSetter&lt;Color&gt;. With a null func, colors written to the delegate go nowhere.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
        if (func == null)
        {
            if (_DG_Tweening_Core_DOSetter_UnityEngine_Color_Default == null)
            {
                _DG_Tweening_Core_DOSetter_UnityEngine_Color_Default = (UnityEngine.Color param0) => { return; };
            }
            return _DG_Tweening_Core_DOSetter_UnityEngine_Color_Default;
        }

        // The same flag-driven branch as the other factories; self is used only when flag is true.
        if (flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.Call;
            target.method = result.Method;
            return result;
        }
	}

	/// <summary>
	/// TypeChecker query for DOSetter&lt;Color&gt; at stack index pos.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
	}

	/// <summary>
	/// Forwards the Color setter to ToLua.Push as given.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }
}

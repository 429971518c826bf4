/*
 * Declares one static field for each of a long set of delegate types, from plain System actions
 * and Int32 delegates through DOTween getter and setter pairs, Unity engine callbacks, and lipsync
 * and pathfinding delegates. Because the fields are static, every caller shares them, and each
 * holds null until something assigns it. Init is the public entry point and only calls Register.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using RogoDigital;
using RogoDigital.Lipsync;
using Pathfinding;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

public partial class DelegateFactory
{
    #region Delegates
    /// <summary>
    /// No two fields in this region share a delegate type: _ds holds the parameterless
    /// System.Action, and the _das fields follow with rising numbers, each one for a different
    /// type.
    /// </summary>
    static System.Action _ds;
    static UnityEngine.Events.UnityAction _das;
    static System.Predicate<System.Int32> _das_1;
    static System.Action<System.Int32> _das_2;
    static System.Comparison<System.Int32> _das_3;
    static UIEventListener.BaseEvtDelegate _das_4;
    static UIEventListener.BaseEvtDelegateInt _das_5;
    static UIEventListener.PointerEvtDelegate _das_6;
    static UIEventListener.AxisEvtDelegate _das_7;
    /// <summary>
    /// Through _das_35, the DOTween fields come in pairs for one value type each, with the getter
    /// on the even number and the setter on the odd one; for example, _das_8 and _das_9 are both
    /// for float.
    /// </summary>
    static DG.Tweening.Core.DOGetter<float> _das_8;
    static DG.Tweening.Core.DOSetter<float> _das_9;
    static DG.Tweening.Core.DOGetter<double> _das_10;
    static DG.Tweening.Core.DOSetter<double> _das_11;
    static DG.Tweening.Core.DOGetter<System.Int32> _das_12;
    static DG.Tweening.Core.DOSetter<System.Int32> _das_13;
    static DG.Tweening.Core.DOGetter<System.UInt32> _das_14;
    static DG.Tweening.Core.DOSetter<System.UInt32> _das_15;
    static DG.Tweening.Core.DOGetter<System.Int64> _das_16;
    static DG.Tweening.Core.DOSetter<System.Int64> _das_17;
    /// <summary>
    /// These are callbacks nested in Unity engine classes such as Camera, Application, AudioClip
    /// and RectTransform, followed by UI and other event delegates.
    /// </summary>
    static DG.Tweening.Core.DOGetter<System.UInt64> _das_18;
    static DG.Tweening.Core.DOSetter<System.UInt64> _das_19;
    static DG.Tweening.Core.DOGetter<System.String> _das_20;
    static DG.Tweening.Core.DOSetter<System.String> _das_21;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector2> _das_22;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector2> _das_23;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector3> _das_24;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector3> _das_25;
    static DG.Tweening.Core.DOGetter<UnityEngine.Vector4> _das_26;
    static DG.Tweening.Core.DOSetter<UnityEngine.Vector4> _das_27;
    static DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> _das_28;
    static DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> _das_29;
    static DG.Tweening.Core.DOGetter<UnityEngine.Color> _das_30;
    static DG.Tweening.Core.DOSetter<UnityEngine.Color> _das_31;
    /// <summary>
    /// The last fields hold lipsync and Pathfinding delegates; _das_55 is the only generic
    /// System.Action among them and takes an IWorkItemContext.
    /// </summary>
    static DG.Tweening.Core.DOGetter<UnityEngine.Rect> _das_32;
    static DG.Tweening.Core.DOSetter<UnityEngine.Rect> _das_33;
    static DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> _das_34;
    static DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> _das_35;
    static UnityEngine.Camera.CameraCallback _das_36;
    static UnityEngine.Application.AdvertisingIdentifierCallback _das_37;
    static UnityEngine.Application.LogCallback _das_38;
    static UnityEngine.AudioClip.PCMReaderCallback _das_39;
    static UnityEngine.AudioClip.PCMSetPositionCallback _das_40;
    static UnityEngine.RectTransform.ReapplyDrivenProperties _das_41;
    static UnityEngine.UI.InputField.OnValidateInput _das_42;
    static UISpriteAnimation.playEnd _das_43;
    static SandyEvent.EventCallback _das_44;
    static TimerData.setFunction _das_45;
    static UnityEngine.Canvas.WillRenderCanvases _das_46;
    static DG.Tweening.TweenCallback _das_47;
    static ResTempData.DataCallback _das_48;
    static EventDelegate.Callback _das_49;
    static RogoDigital.Lipsync.BlendSystem.BlendSystemGenericDelegate _das_50;
    static RogoDigital.Lipsync.LipSync.ResetDelegate _das_51;
    static Pathfinding.OnGraphDelegate _das_52;
    static Pathfinding.OnPathDelegate _das_53;
    static Pathfinding.OnScanDelegate _das_54;
    static System.Action<Pathfinding.IWorkItemContext> _das_55;
    static Pathfinding.OnScanStatus _das_56;
    #endregion


    /// <summary>
    /// Init is static and parameterless, so it needs no instance; each call runs Register again.
    /// </summary>
    static public void Init()
    {
        // Init does nothing else, so its whole effect is whatever Register does.
        Register();
    }
}

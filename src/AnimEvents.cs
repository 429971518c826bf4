/*
 * Unity animation events land on the handler methods by name, and each handler passes its one
 * string argument to the shared fire together with its own callback field. Nothing here assigns
 * the fields; other code sets them. An event whose field is still null is dropped before its
 * argument is looked at. The split keeps everything after the first comma, extra commas included,
 * in the second part.
 */
using UnityEngine;

/// <summary>
/// Receives a model's animation events on its child "cam". Each event function has the callback
/// field's name without "Fun" (transformFun's is transformPos, as transform is taken) and takes
/// one string "s1,s2", split at the first comma; the bound callback, if any, gets both parts.
/// AnimEventsCallback binds the callbacks.
/// </summary>
public class AnimEvents : MonoBehaviour
{
    /// <summary>
    /// Neither part is ever null: fire turns a missing argument or a missing comma into empty
    /// strings.
    /// </summary>
    public delegate void EventCallback(string s1, string s2);

    /// <summary>
    /// These are public delegate fields. Assigning with = replaces any earlier binding and += adds
    /// one, so every handler added runs, in the order it was added, on each event.
    /// </summary>
    public EventCallback playModelAnimFun;
    public EventCallback skill0endFun;
    public EventCallback skill1endFun;
    public EventCallback skill1hitFun;
    public EventCallback camInterFun;
    public EventCallback camOutFun;
    public EventCallback camZeroFun;
    public EventCallback playFlyEffectFun;
    public EventCallback fullScreenFun;
    public EventCallback rotationFun;
    public EventCallback replayQTEFun;
    public EventCallback enterQTEFun;
    public EventCallback targetTransformFun;
    public EventCallback targetRotationFun;
    public EventCallback playEffectFun;
    public EventCallback playTargetEffectFun;
    public EventCallback addModelFun;
    public EventCallback bindBoneFun;
    public EventCallback showTimeEndFun;
    public EventCallback showWeaponVisibleFun;
    public EventCallback scaleModelFun;
    public EventCallback targetScaleModelFun;
    public EventCallback shakeScreenFun;
    public EventCallback transformFun;
    public EventCallback playSoundFun;
    public EventCallback timeScaleFun;
    public EventCallback cachePosFun;
    public EventCallback camTransformFun;
    public EventCallback camRotationFun;
    public EventCallback roleVisibleFun;

    /// <summary>
    /// Each method name must match the function name stored in the clip's event, because Unity
    /// finds the receiver by that name. Renaming one cuts every clip that names it off from its
    /// callback.
    /// </summary>
    public void playModelAnim(string param) { fire(playModelAnimFun, param); }
    public void skill0end(string param) { fire(skill0endFun, param); }
    public void skill1end(string param) { fire(skill1endFun, param); }
    public void skill1hit(string param) { fire(skill1hitFun, param); }
    public void camInter(string param) { fire(camInterFun, param); }
    public void camOut(string param) { fire(camOutFun, param); }
    public void camZero(string param) { fire(camZeroFun, param); }
    public void playFlyEffect(string param) { fire(playFlyEffectFun, param); }
    public void fullScreen(string param) { fire(fullScreenFun, param); }
    public void rotation(string param) { fire(rotationFun, param); }
    public void replayQTE(string param) { fire(replayQTEFun, param); }
    public void enterQTE(string param) { fire(enterQTEFun, param); }
    public void targetTransform(string param) { fire(targetTransformFun, param); }
    public void targetRotation(string param) { fire(targetRotationFun, param); }
    public void playEffect(string param) { fire(playEffectFun, param); }
    public void playTargetEffect(string param) { fire(playTargetEffectFun, param); }
    public void addModel(string param) { fire(addModelFun, param); }
    public void bindBone(string param) { fire(bindBoneFun, param); }
    public void showTimeEnd(string param) { fire(showTimeEndFun, param); }
    public void showWeaponVisible(string param) { fire(showWeaponVisibleFun, param); }
    public void scaleModel(string param) { fire(scaleModelFun, param); }
    public void targetScaleModel(string param) { fire(targetScaleModelFun, param); }
    public void shakeScreen(string param) { fire(shakeScreenFun, param); }
    public void transformPos(string param) { fire(transformFun, param); }
    public void playSound(string param) { fire(playSoundFun, param); }
    public void timeScale(string param) { fire(timeScaleFun, param); }
    public void cachePos(string param) { fire(cachePosFun, param); }
    public void camTransform(string param) { fire(camTransformFun, param); }
    public void camRotation(string param) { fire(camRotationFun, param); }
    public void roleVisible(string param) { fire(roleVisibleFun, param); }

    private void fire(EventCallback callback, string param)
    {
        // Checked before the argument is touched, so an unbound event does no string work.
        if (callback == null)
        {
            return;
        }
        // A null argument becomes empty, so the callback then gets ("", "").
        param = param ?? string.Empty;
        int comma = param.IndexOf(',');
        // With no comma the whole argument is the first part, e.g. "hit" gives ("hit", "").
        if (comma < 0)
        {
            callback(param, string.Empty);
        }
        else
        {
            // Split at the first comma only: "a,b,c" gives ("a", "b,c"), ",x" gives ("", "x") and
            // "x," gives ("x", "").
            callback(param.Substring(0, comma), param.Substring(comma + 1));
        }
    }
}

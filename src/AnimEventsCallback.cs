/// <summary>
/// Relays animation events from an AnimEvents component to Lua. setAnimEvent finds the AnimEvents
/// on the direct child named "cam" once, then points each of its thirty callback fields at a
/// private handler. Every handler forwards its two string arguments through callBindFun to the Lua
/// function SandyCStoLua.setAnimEvent, tagged with the handler's own name and sent with the stored
/// proxy id and scene. setAnimClear nulls those same thirty fields. setAnimEvent must run before
/// anything is relayed, and calling it again rebinds the handlers and replaces the proxy id and
/// scene.
/// </summary>
public class AnimEventsCallback : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Read by callBindFun when an event fires, not when handlers are bound, so every event carries
    /// the values from the latest setAnimEvent call.
    /// </summary>
    private int proxyid;

    private string scene;

    /// <summary>
    /// Cached on the first setAnimEvent call and null until then, which is what makes setAnimClear
    /// return early on an object that was never bound.
    /// </summary>
    private AnimEvents evt;

    public void setAnimEvent(int proxy, string sc) {
        proxyid = proxy;
        scene = sc;
        // The lookup runs only once, and later calls reuse the cached component. Find with a plain
        // name searches direct children only, so the object needs a child called "cam" that
        // carries AnimEvents, or the chained GetComponent call throws.
        if (evt == null) {
            evt = transform.Find("cam").GetComponent<AnimEvents>();
        }
        // Each assignment replaces the field's previous delegate, so repeated calls never stack
        // duplicate handlers.
        evt.playModelAnimFun = new AnimEvents.EventCallback(playModelAnim);
        evt.skill0endFun = new AnimEvents.EventCallback(skill0end);
        evt.skill1endFun = new AnimEvents.EventCallback(skill1end);
        evt.skill1hitFun = new AnimEvents.EventCallback(skill1hit);
        evt.camInterFun = new AnimEvents.EventCallback(camInter);
        evt.camOutFun = new AnimEvents.EventCallback(camOut);
        evt.camZeroFun = new AnimEvents.EventCallback(camZero);
        evt.playFlyEffectFun = new AnimEvents.EventCallback(playFlyEffect);
        evt.fullScreenFun = new AnimEvents.EventCallback(fullscreen);
        evt.rotationFun = new AnimEvents.EventCallback(rotation);
        evt.replayQTEFun = new AnimEvents.EventCallback(replayQTE);
        evt.enterQTEFun = new AnimEvents.EventCallback(enterQTE);
        evt.targetTransformFun = new AnimEvents.EventCallback(targetTransform);
        evt.targetRotationFun = new AnimEvents.EventCallback(targetRotation);
        evt.playEffectFun = new AnimEvents.EventCallback(playEffect);
        evt.playTargetEffectFun = new AnimEvents.EventCallback(playTargetEffect);
        evt.addModelFun = new AnimEvents.EventCallback(addModel);
        evt.bindBoneFun = new AnimEvents.EventCallback(bindBone);
        evt.showTimeEndFun = new AnimEvents.EventCallback(showTimeEnd);
        evt.showWeaponVisibleFun = new AnimEvents.EventCallback(showWeaponVisibleFun);
        evt.scaleModelFun = new AnimEvents.EventCallback(scaleModelFun);
        evt.targetScaleModelFun = new AnimEvents.EventCallback(targetScaleModelFun);
        evt.shakeScreenFun = new AnimEvents.EventCallback(shakeScreen);
        evt.transformFun = new AnimEvents.EventCallback(transformFun);
        evt.playSoundFun = new AnimEvents.EventCallback(playSoundFun);
        evt.timeScaleFun = new AnimEvents.EventCallback(timeScaleFun);
        evt.cachePosFun = new AnimEvents.EventCallback(cachePosFun);
        evt.camTransformFun = new AnimEvents.EventCallback(camTransform);
        evt.camRotationFun = new AnimEvents.EventCallback(camRotation);
        evt.roleVisibleFun = new AnimEvents.EventCallback(roleVisible);
    }

    /// <summary>
    /// Nulls the same thirty fields that setAnimEvent sets. The cached evt, proxyid and scene stay
    /// in place, so a later setAnimEvent can rebind without a new lookup.
    /// </summary>
    public void setAnimClear() {
        if (evt == null) {
            return;
        }
        evt.playModelAnimFun = null;
        evt.skill0endFun = null;
        evt.skill1endFun = null;
        evt.skill1hitFun = null;
        evt.camInterFun = null;
        evt.camOutFun = null;
        evt.camZeroFun = null;
        evt.playFlyEffectFun = null;
        evt.fullScreenFun = null;
        evt.rotationFun = null;
        evt.replayQTEFun = null;
        evt.enterQTEFun = null;
        evt.targetTransformFun = null;
        evt.targetRotationFun = null;
        evt.playEffectFun = null;
        evt.addModelFun = null;
        evt.bindBoneFun = null;
        evt.showTimeEndFun = null;
        evt.showWeaponVisibleFun = null;
        evt.playTargetEffectFun = null;
        evt.scaleModelFun = null;
        evt.targetScaleModelFun = null;
        evt.shakeScreenFun = null;
        evt.transformFun = null;
        evt.playSoundFun = null;
        evt.timeScaleFun = null;
        evt.cachePosFun = null;
        evt.camTransformFun = null;
        evt.camRotationFun = null;
        evt.roleVisibleFun = null;
    }

    /// <summary>
    /// Single funnel for all handlers: actName tells the Lua side which event fired, and s1 and s2
    /// pass through unchanged, empty or null values included.
    /// </summary>
    private void callBindFun(string actName, string s1, string s2) {
        SandyCallLuaTool.callLua("SandyCStoLua.setAnimEvent", proxyid, actName, s1, s2, scene);
    }

    /// <summary>
    /// Each handler below sends a literal action name that matches its own method name. That string
    /// is what Lua receives, so editing it changes the event name Lua sees.
    /// </summary>
    private void playModelAnim(string s1, string s2) {
        callBindFun("playModelAnim", s1, s2);
    }

    /// <summary>
    /// This action name keeps the Fun suffix because it copies the handler's name. The same holds
    /// for the scale, transform, sound, time scale and cache position handlers.
    /// </summary>
    private void showWeaponVisibleFun(string s1, string s2) {
        callBindFun("showWeaponVisibleFun", s1, s2);
    }

    private void skill0end(string s1, string s2) {
        callBindFun("skill0end", s1, s2);
    }

    private void skill1hit(string s1, string s2) {
        callBindFun("skill1hit", s1, s2);
    }

    private void skill1end(string s1, string s2) {
        callBindFun("skill1end", s1, s2);
    }

    private void playFlyEffect(string s1, string s2) {
        callBindFun("playFlyEffect", s1, s2);
    }

    private void roleVisible(string s1, string s2) {
        callBindFun("roleVisible", s1, s2);
    }

    private void enterQTE(string s1, string s2) {
        callBindFun("enterQTE", s1, s2);
    }

    private void replayQTE(string s1, string s2) {
        callBindFun("replayQTE", s1, s2);
    }

    private void playEffect(string s1, string s2) {
        callBindFun("playEffect", s1, s2);
    }

    private void rotation(string s1, string s2) {
        callBindFun("rotation", s1, s2);
    }

    private void targetTransform(string s1, string s2) {
        callBindFun("targetTransform", s1, s2);
    }

    private void camRotation(string s1, string s2) {
        callBindFun("camRotation", s1, s2);
    }

    private void camTransform(string s1, string s2) {
        callBindFun("camTransform", s1, s2);
    }

    private void transformFun(string s1, string s2) {
        callBindFun("transformFun", s1, s2);
    }

    private void targetRotation(string s1, string s2) {
        callBindFun("targetRotation", s1, s2);
    }

    private void scaleModelFun(string s1, string s2) {
        callBindFun("scaleModelFun", s1, s2);
    }

    private void targetScaleModelFun(string s1, string s2) {
        callBindFun("targetScaleModelFun", s1, s2);
    }

    private void camInter(string s1, string s2) {
        callBindFun("camInter", s1, s2);
    }

    private void camOut(string s1, string s2) {
        callBindFun("camOut", s1, s2);
    }

    private void camZero(string s1, string s2) {
        callBindFun("camZero", s1, s2);
    }

    /// <summary>
    /// Sends lowercase "fullscreen" even though the callback field is fullScreenFun, because the
    /// string follows the handler's spelling.
    /// </summary>
    private void fullscreen(string s1, string s2) {
        callBindFun("fullscreen", s1, s2);
    }

    private void playTargetEffect(string s1, string s2) {
        callBindFun("playTargetEffect", s1, s2);
    }

    private void addModel(string s1, string s2) {
        callBindFun("addModel", s1, s2);
    }

    private void bindBone(string s1, string s2) {
        callBindFun("bindBone", s1, s2);
    }

    private void showTimeEnd(string s1, string s2) {
        callBindFun("showTimeEnd", s1, s2);
    }

    private void shakeScreen(string s1, string s2) {
        callBindFun("shakeScreen", s1, s2);
    }

    private void playSoundFun(string s1, string s2) {
        callBindFun("playSoundFun", s1, s2);
    }

    private void timeScaleFun(string s1, string s2) {
        callBindFun("timeScaleFun", s1, s2);
    }

    private void cachePosFun(string s1, string s2) {
        callBindFun("cachePosFun", s1, s2);
    }
}

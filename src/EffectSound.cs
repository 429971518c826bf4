/// <summary>
/// Schedules one delayed AudioSource playback for an EffectInfoEditor and runs an optional volume
/// fade. The owner calls check on every unpaused frame. The first call while the effect is active
/// stamps startTime, and the sound fires once elapsed time minus the pause offset exceeds time.
/// stop resets the schedule so it can fire again, and once the sound has played, each check also
/// steps any fade set by fadeInOut.
/// </summary>
public class EffectSound {
    public float time;

    public UnityEngine.AudioSource audioSc;

    public float startTime;

    public bool stoped;

    public bool played;

    public bool checkedd;

    /// <summary>
    /// Stores the volume seen at first play, so stop can restore it after a fade; 0 means nothing
    /// has been captured yet.
    /// </summary>
    public ResTempData resData = new ResTempData { volume = 0f };

    public EffectInfoEditor effect;

    private float loopToHideStep;

    private float loopToHideTime;

    private float loopToShowStep;

    private float loopToShowTime;

    private float fadeInVol;

    private float fadeStep;

    private float fadeTime;

    public void check(float ptime) {
        if (played) {
            Update();
        }
        if (checkedd) {
            return;
        }
        if (!effect.gameObject.activeSelf) {
            return;
        }
        if (startTime == 0f) {
            startTime = UnityEngine.Time.time;
        }
        // Example: time 0.5 and startTime 10 fire on the first check after 10.5. With sound
        // disabled, the source is stopped instead, and checkedd still blocks further tries.
        if (time > 0f && audioSc != null && UnityEngine.Time.time - startTime - ptime > time) {
            checkedd = true;
            if (effect.soundEnabled) {
                if (resData.volume <= 0f) {
                    resData.volume = audioSc.volume;
                }
                audioSc.enabled = true;
                audioSc.Play();
                effect.dispachStartPlay(this);
                played = true;
            } else {
                audioSc.enabled = false;
                audioSc.Stop();
                effect.dispachStopPlay(audioSc.name);
                played = false;
            }
        }
    }

    public void stop() {
        startTime = 0f;
        played = false;
        checkedd = false;
        if (audioSc != null) {
            audioSc.enabled = false;
            audioSc.Stop();
            if (resData.volume > 0f) {
                audioSc.volume = resData.volume;
            }
            effect.dispachStopPlay(audioSc.name);
        }
    }

    public float volume {
        get {
            return audioSc.volume;
            }
        set {
            audioSc.volume = value;
        }
    }

    /// <summary>
    /// Target and step are rounded to four decimals. A target of 0, a target equal to the current
    /// volume, a silent source or a non-positive duration starts no fade. Example: volume 1, target
    /// 0.5 and one second at 30 frames per second give a step of -0.0167.
    /// </summary>
    public void fadeInOut(float v, float tim) {
        float target = float.Parse(v.ToString("F4"));
        if (fadeInVol == target) {
            return;
        }
        if (volume <= 0f) {
            return;
        }
        if (target == volume) {
            return;
        }
        if (tim <= 0f) {
            return;
        }
        fadeTime = time;
        fadeInVol = target;
        float step = (target - volume) / (tim * SandyEngConfig.targetFrameRate);
        fadeStep = float.Parse(step.ToString("F4"));
        if (fadeStep == 0f) {
            fadeInVol = 0f;
        }
    }

    private void Update() {
        if (effect.soundEnabled) {
            _update4();
        }
    }

    /// <summary>
    /// Moves the volume by one step per call in the fade's direction until it reaches the target,
    /// then clears fadeInVol so the fade stops.
    /// </summary>
    private void _update4() {
        if (fadeInVol > 0f && audioSc != null && audioSc.clip != null) {
            if (fadeStep > 0f) {
                if (audioSc.volume >= fadeInVol) {
                    fadeInVol = 0f;
                    return;
                }
                audioSc.volume += fadeStep;
            }
            if (fadeStep < 0f) {
                if (audioSc.volume <= fadeInVol) {
                    fadeInVol = 0f;
                    return;
                }
                audioSc.volume += fadeStep;
            }
        }
    }
}

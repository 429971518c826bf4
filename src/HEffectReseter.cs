/*
 * Rewinds and times a whole effect hierarchy. Start caches every HEffectBase, ParticleSystem,
 * TrailRenderer and Animator under the object, including inactive ones, plus each trail's time,
 * and these arrays stay fixed from then on. Each later OnEnable restores the effects, reactivates
 * their objects, clears trails and lifts any pause, so an object hidden by Update starts fresh
 * when shown again. Update counts unpaused time and, once duration is reached, destroys or hides
 * the object, while Pasue and Resume freeze and unfreeze all cached parts together.
 */
using UnityEngine;
using System.Collections.Generic;

public class HEffectReseter : MonoBehaviour
{
    //这是这个效果结束之后的动作
    public enum ENDACTION
    {
        DESTORY,
        HIDE,
    }

    public ENDACTION endAction = ENDACTION.HIDE;

    //效果生效时长,如果是-1,则动效永不会自动销毁
    public float duration = -1;

    //是否当前组件被调用了Start
    private bool _isStarted = false;

    //记录了效果状态
    private float _timer = 0.0f;

    //当前所有效果
    private HEffectBase[] _effects;
    private ParticleSystem[] _particleSystems;
    private TrailRenderer[] _trailRenderers;
    private Animator[] _animators;

    //TrailRenderer和time映射,用来做时间暂停后还原现场
    private Dictionary<TrailRenderer, float> _trailRender2Time;

    //是否暂停了
    private bool _isPause = false;

    void Start()
    {
        _isStarted = true;
        _effects = GetComponentsInChildren<HEffectBase>(true);
        _particleSystems = GetComponentsInChildren<ParticleSystem>(true);
        _trailRenderers = GetComponentsInChildren<TrailRenderer>(true);

        //克隆trailRender的默认时间
        _trailRender2Time = new Dictionary<TrailRenderer, float>();

        TrailRenderer tr = null;
        for (int i = 0; i < _trailRenderers.Length; i++)
        {
            tr = _trailRenderers[i];
            _trailRender2Time.Add(tr, tr.time);
        }

        _animators = GetComponentsInChildren<Animator>(true);
    }

    void OnEnable()
    {
        // Unity runs the first OnEnable before Start, when nothing is cached yet, so that call is
        // skipped.
        if (!_isStarted)
        {
            return;
        }


        _timer = 0.0f;
        HEffectBase effect;
        for (int i = 0; i < _effects.Length; i++)
        {
            effect = _effects[i];
            // Entries destroyed since Start compare equal to null under Unity's overloaded check
            // and are skipped.
            if (effect != null)
            {
                effect.Restore();
                if (!effect.gameObject.activeSelf)
                {
                    effect.gameObject.SetActive(true);
                }
            }
        }

        TrailRenderer tr;
        for (int i = 0; i < _trailRenderers.Length; i++)
        {
            tr = _trailRenderers[i];
            if (tr != null)
            {
                tr.Clear();
            }
        }

        if (_isPause)
        {
            Resume();
        }
    }

    void Update()
    {
        if (_isPause)
        {
            return;
        }

        _timer += Time.deltaTime;
        // A negative duration never ends; with duration 2 the end action fires on the first frame
        // where the summed deltaTime reaches 2.
        if (duration < 0 || _timer < duration)
        {
            return;
        }

        switch (endAction)
        {
            case ENDACTION.DESTORY:
                Destroy(gameObject);
                break;
            case ENDACTION.HIDE:
                // Deactivating keeps the object, and the next SetActive(true) runs OnEnable, which
                // resets everything.
                gameObject.SetActive(false);
                break;
        }
    }

    public void Pasue()
    {
        // Calls made while already paused or while this component is disabled do nothing.
        if (_isPause || !enabled)
        {
            return;
        }

        _isPause = true;
        HEffectBase effect;
        for (int i = 0; i < _effects.Length; i++)
        {
            effect = _effects[i];
            if (effect != null)
            {
                effect.Pause();
            }
        }

        TrailRenderer tr;
        for (int i = 0; i < _trailRenderers.Length; i++)
        {
            tr = _trailRenderers[i];
            if (tr != null)
            {
                // A huge trail time stops existing segments from fading out during the pause.
                tr.time = float.MaxValue;
            }
        }

        ParticleSystem ps;
        for (int i = 0; i < _particleSystems.Length; i++)
        {
            ps = _particleSystems[i];
            if (ps != null)
            {
                // Passing false pauses only this system; child systems are paused through their
                // own entries in the array.
                ps.Pause(false);
            }
        }

        Animator animator;
        for (int i = 0; i < _animators.Length; i++)
        {
            animator = _animators[i];
            if (animator != null)
            {
                animator.speed = 0;
            }
        }
    }

    public void Resume()
    {
        if (!_isPause || !enabled)
        {
            return;
        }

        _isPause = false;
        HEffectBase effect;
        for (int i = 0; i < _effects.Length; i++)
        {
            effect = _effects[i];
            if (effect != null)
            {
                effect.Resume();
            }
        }

        TrailRenderer tr;
        for (int i = 0; i < _trailRenderers.Length; i++)
        {
            tr = _trailRenderers[i];
            if (tr != null)
            {
                // Puts back the time recorded in Start, not any value set after it.
                tr.time = _trailRender2Time[tr];
            }
        }

        ParticleSystem ps;
        for (int i = 0; i < _particleSystems.Length; i++)
        {
            ps = _particleSystems[i];
            if (ps != null)
            {
                ps.Play(false);
            }
        }

        Animator animator;
        for (int i = 0; i < _animators.Length; i++)
        {
            animator = _animators[i];
            if (animator != null)
            {
                // Speed goes back to 1, whatever it was before Pasue.
                animator.speed = 1;
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// While enabled, it watches the acceleration: a change of more than check_dis (in g) between two
/// frames is a shake, which sends the app event shakePhoneEvent and, when enabledShake is set,
/// vibrates the phone.
/// </summary>
public class ShakePhone : MonoBehaviour
{
    public float check_dis = 2f;
    public bool enabledShake;

    private Vector3 _lastAcc;
    private bool _hasLast;

    void OnEnable()
    {
        _hasLast = false;
    }

    void Update()
    {
        Vector3 acc = Input.acceleration;
        if (_hasLast && (acc - _lastAcc).magnitude > check_dis)
        {
            if (enabledShake)
            {
                Handheld.Vibrate();
            }
            if (SandyCore.game != null)
            {
                SandyCore.game.sendAppEvent(new SandyEvent(SandyEventEnum.shakePhoneEvent));
            }
        }
        _lastAcc = acc;
        _hasLast = true;
    }
}

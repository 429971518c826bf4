using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks a scene camera (SandyCore.battleMiddleCam2 and the like). The enabled ones are kept so GC
/// can leave collection until no such camera is rendering.
/// </summary>
public class SandyCamera : MonoBehaviour
{
    private static List<SandyCamera> _cams = new List<SandyCamera>();

    void OnEnable()
    {
        if (!_cams.Contains(this))
        {
            _cams.Add(this);
        }
    }

    void OnDisable()
    {
        _cams.Remove(this);
    }

    /// <summary>True while an enabled SandyCamera has an enabled Camera.</summary>
    public static bool checkCamEnabled()
    {
        for (int i = 0; i < _cams.Count; i++)
        {
            Camera cam = _cams[i] == null ? null : _cams[i].GetComponent<Camera>();
            if (cam != null && cam.enabled)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>One line per enabled SandyCamera: its name and whether its Camera renders.</summary>
    public static List<string> logCache()
    {
        List<string> logs = new List<string>();
        for (int i = 0; i < _cams.Count; i++)
        {
            if (_cams[i] == null)
            {
                continue;
            }
            Camera cam = _cams[i].GetComponent<Camera>();
            logs.Add(_cams[i].name + " camera:" + (cam != null && cam.enabled));
        }
        return logs;
    }
}

/*
 * Blends a renderer's material color properties from their start values toward toColor along
 * curve, with runTime measured in units of period. Start picks the property names present on the
 * shared material, takes an instanced copy through renderer.material, and records each original
 * color and its gap to toColor. Each _Run reads the current color and adds, per enabled channel,
 * only the change in curve offset since the last call, so the added amounts sum to delta times t.
 * Restore writes the originals back, zeroes the tracked offsets and reruns at time 0, and
 * OnDestroy destroys the instanced copy.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Renderer))]
public class HEffectMaterialColor : HEffectBase
{
    protected Material _material;
    public float period = 1;
    public Color toColor = Color.white;
    public AnimationCurve curve = AnimationCurve.Linear(0, 0, 1, 1);
    /// <summary>
    /// Indexes 0 to 3 follow Color's indexer order r, g, b, a, and a channel left false is never
    /// changed.
    /// </summary>
    public bool[] enableWhich = new bool[4];
    /// <summary>
    /// With exactly one entry, the name is used without checking that the material has it.
    /// </summary>
    public string[] propertyNames = new string[] { "_Color", "_TintColor", "_EmisColor", "_Color2" };

    protected List<Color> _originValues = new List<Color>();
    protected List<string> _colNames = new List<string>();
    private List<Color> _beforeValues = new List<Color>();
    private List<Color> _deltaValues = new List<Color>();

    protected override void Start()
    {
        base.Start();

        if (_transCache == null)
        {
            return;
        }

        Renderer renderer = _transCache.GetComponent<Renderer>();

        if (renderer == null)
        {
            return;
        }

        if (renderer.sharedMaterial == null)
        {
            return;
        }

        _colNames = GetMaterialColorName(renderer.sharedMaterial);
        _material = renderer.material;
        if (_material == null)
        {
            return;
        }

        for (int i = 0, iMax = _colNames.Count; i < iMax; i++)
        {
            _originValues.Add(_material.GetColor(_colNames[i]));
            _beforeValues.Add(new Color(0, 0, 0, 0));
            _deltaValues.Add(toColor - _originValues[i]);
        }

        _Run(0, 0);
    }

    protected override void _Run(float runTime, float frameTime)
    {
        if (_material == null)
        {
            return;
        }

        base._Run(runTime, frameTime);

        // With period 2, runTime 1 gives relTime 0.5 before the curve maps it.
        float relTime = runTime / period;
        float t = curve.Evaluate(relTime);

        for (int i = 0, iMax = _colNames.Count; i < iMax; i++)
        {
            string col = _colNames[i];
            Color target = _material.GetColor(col);
            Color delta = _deltaValues[i];

            for (int w = 0; w < 4; w++)
            {
                // With delta.r 0.5 and t going 0.2 then 0.6, the stored value goes 0.1 then 0.3,
                // so red gains 0.1 then 0.2.
                target[w] += GetNextValue(w, delta[w] * t, i);
            }
            _material.SetColor(col, target);
        }
    }

    private float GetNextValue(int which, float value, int index)
    {
        if (enableWhich[which])
        {
            Color before = _beforeValues[index];
            float delta = value - before[which];
            before[which] = value;
            _beforeValues[index] = before;
            return delta;
        }
        return 0;
    }

    public override void Restore()
    {
        base.Restore();

        for (int i = 0, iMax = _colNames.Count; i < iMax; i++)
        {
            if (_material != null)
            {
                _material.SetColor(_colNames[i], _originValues[i]);
            }

            _beforeValues[i] = new Color(0, 0, 0, 0);
        }

        _Run(0.0f, 0.0f);
    }

    protected void OnDestroy()
    {
        if (_material == null)
        {
            return;
        }
        Destroy(_material);
    }

    protected List<string> GetMaterialColorName(Material mat)
    {
        List<string> ret = new List<string>();
        if (propertyNames.Length == 1)
        {
            ret.Add(propertyNames[0]);
        }
        else
        {
            foreach (string propertyName in propertyNames)
            {
                if (mat.HasProperty(propertyName))
                {
                    ret.Add(propertyName);
                }
            }
        }
        return ret;
    }
}

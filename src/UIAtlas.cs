using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sprite atlas: the component on an atlas prefab that holds its sprites.
/// </summary>
public class UIAtlas : MonoBehaviour
{
    public Sprite[] sprites;

    Dictionary<string, Sprite> byName;
    int indexedLength = -1;

    /// <summary>The sprite of that name, or null. The lookup is rebuilt when sprites changes.</summary>
    public Sprite getSprite(string spriteName)
    {
        if (sprites == null || string.IsNullOrEmpty(spriteName))
        {
            return null;
        }
        if (byName == null || indexedLength != sprites.Length)
        {
            byName = new Dictionary<string, Sprite>();
            for (int i = 0; i < sprites.Length; i++)
            {
                if (sprites[i] != null && !byName.ContainsKey(sprites[i].name))
                {
                    byName.Add(sprites[i].name, sprites[i]);
                }
            }
            indexedLength = sprites.Length;
        }
        Sprite s;
        if (byName.TryGetValue(spriteName, out s) && s != null && s.name == spriteName)
        {
            return s;
        }
        return null;
    }
}

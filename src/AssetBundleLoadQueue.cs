using System.Collections.Generic;

/// <summary>
/// Spreads synchronous loads over frames: each frame one loader of each list runs its step, so
/// many resources asked for at once do not stall a single frame. With immCall the step runs at
/// once, when the loader is added.
/// </summary>
public class AssetBundleLoadQueue
{
    public static bool immCall = false;

    /// <summary>Loaders whose bundle (or file) is read synchronously: startLoad(true).</summary>
    static readonly List<ISandyLoader> loaders = new List<ISandyLoader>();
    /// <summary>Asset loaders whose loaded asset is instantiated: laterLoad().</summary>
    static readonly List<ISandyLoader> gameLoaders = new List<ISandyLoader>();
    /// <summary>Asset loaders that read their asset from a loaded bundle synchronously: __load22().</summary>
    static readonly List<ISandyLoader> gameLoaders2 = new List<ISandyLoader>();

    public static void addLoader(ISandyLoader loader)
    {
        if (immCall)
        {
            loader.startLoad(true);
            return;
        }
        add(loaders, loader);
    }

    public static void addGameLoader(ISandyLoader loader)
    {
        if (immCall)
        {
            loader.laterLoad();
            return;
        }
        add(gameLoaders, loader);
    }

    public static void addGameLoader2(ISandyLoader loader)
    {
        if (immCall)
        {
            loader.__load22();
            return;
        }
        add(gameLoaders2, loader);
    }

    static void add(List<ISandyLoader> a, ISandyLoader loader)
    {
        if (loader != null && a.IndexOf(loader) == -1)
        {
            a.Add(loader);
        }
    }

    public static void removeLoader(ISandyLoader loader)
    {
        loaders.Remove(loader);
        gameLoaders.Remove(loader);
        gameLoaders2.Remove(loader);
    }

    public static void Update()
    {
        ISandyLoader l = take(loaders);
        if (l != null)
        {
            l.startLoad(true);
        }
        l = take(gameLoaders2);
        if (l != null)
        {
            l.__load22();
        }
        l = take(gameLoaders);
        if (l != null)
        {
            l.laterLoad();
        }
    }

    static ISandyLoader take(List<ISandyLoader> a)
    {
        if (a.Count == 0)
        {
            return null;
        }
        ISandyLoader l = a[0];
        a.RemoveAt(0);
        return l;
    }
}

/// <summary>
/// A loader as ResManager sees it: ResLoadScene starts the first loader of a resource, later
/// loaders of the same resource wait as bind targets and are handed the result.
/// </summary>
public interface IResManage
{
    bool isAssetLoader { get; set; }
    string resId { get; }
    void startLoad(bool fromQueue = false);
    void loadAssetBundleComplete(ResLoadAssetBundle d);
    void loadAssetBundleError(ResLoadAssetBundle d);
    /// <summary>True while the loader still works on the resource d belongs to.</summary>
    bool checkCanDispose(ResData d);
    void Dispose();
}

/// <summary>
/// The steps AssetBundleLoadQueue and the version checker call on a loader.
/// </summary>
public interface ISandyLoader
{
    string url { get; }
    bool isLoading { get; }
    void startLoad(bool fromQueue = false);
    /// <summary>Instantiates (or hands on) what was loaded, one loader per frame.</summary>
    void laterLoad(UnityEngine.Object obj = null);
    void laterLoad2();
    /// <summary>Reads the asset from an already loaded bundle, synchronously.</summary>
    void __load22();
    void __load23();
    /// <summary>The update package that holds the requested file.</summary>
    void setVerFile(UpdateVerFile fi);
    void unload();
}

/// <summary>
/// The object a SandyLoader loads for (SandyLoader.loadTarget).
/// </summary>
public interface ISandyLoaderTarget
{
}

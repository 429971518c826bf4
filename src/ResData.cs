using System;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// What a resource load gave, kept once per resource by its ResLoadAssetBundle: the bundle, the
/// asset taken from it (u3dObj) and the text, texture or clip results.
/// </summary>
public class ResData
{
    /// <summary>While false, disposing a resource leaves the loader that loaded it alone.</summary>
    public static bool enabled_targetDispose = true;
    /// <summary>Disposing a resource also destroys the assets loaded from its bundle.</summary>
    public static bool flag1 = true;

    public bool loadFromAB;
    public float avoidTime = -1;
    public bool fromAssetLoader;
    /// <summary>The bundle is unloaded (its assets kept) once the asset was taken from it.</summary>
    public bool unloadAB;
    public bool async = true;
    /// <summary>The loader that loaded the resource.</summary>
    public object target;
    public object data;
    public UnityEngine.Object gameObj;
    public bool assetEnd;
    public bool loaderStep1_end;
    public string updateVerFile_id = string.Empty;
    public Texture2D assetTexure;
    public WWW wwwloader;
    public UnityWebRequest webRequest;
    public string assetText = string.Empty;
    public AudioClip assetClip;
    public bool isHttp;
    public UnityEngine.Object u3dObj;
    public GameObject gameobject;
    public bool destroyOnChangeScene = true;
    public string scene = string.Empty;
    public string atlas = string.Empty;
    public int type;
    public bool isSwf;
    public ResLoadScene loadScene;
    public string poolSign = string.Empty;
    public string url = string.Empty;
    public string assetId = string.Empty;
    public AssetBundle asset;

    string _resIdNoScene = string.Empty;
    /// <summary>The reference under which a BundleGroupLoader shares asset with this resource.</summary>
    string bundleRef = string.Empty;

    public string resIdNoScene
    {
        get { return _resIdNoScene; }
    }

    /// <summary>Takes the identity and settings of the request that first loaded the resource.</summary>
    public void init(ResTempData dat, ResLoadScene sc)
    {
        dat.copy2(this);
        _resIdNoScene = dat.resIdNoScene;
        loadScene = sc;
    }

    public void setAsset(AssetBundle ab)
    {
        asset = ab;
    }

    /// <summary>A null bundle (a load that gave none) leaves the one already kept.</summary>
    public void loadABComplete(AssetBundle ab)
    {
        if (ab != null)
        {
            asset = ab;
        }
    }

    public AssetBundle getAsset()
    {
        return asset;
    }

    /// <summary>Marks the bundle as one a BundleGroupLoader shares, under the reference ref_.</summary>
    public void setBundleRef(string ref_)
    {
        bundleRef = ref_ ?? string.Empty;
    }

    public AssetBundleRequest LoadAssetAsync(string name, Type type)
    {
        if (asset == null)
        {
            return null;
        }
        return asset.LoadAssetAsync(name, type);
    }

    public UnityEngine.Object LoadAsset(string name, Type type)
    {
        if (asset == null)
        {
            return null;
        }
        return asset.LoadAsset(name, type);
    }

    public string logs()
    {
        return StringUtils.appendString(resIdNoScene, ",scene:", scene, ",type:", type.ToString(), ",ab:", (asset != null).ToString(),
            ",asset:", (u3dObj != null).ToString(), ",http:", isHttp.ToString(), ",pkg:", updateVerFile_id);
    }

    /// <summary>
    /// Lets go of the whole resource: the bundle (with its assets while flag1 is set), the results,
    /// and the loader that loaded it if that loader is still on this resource.
    /// </summary>
    public bool disposeResData(ResLoadAssetBundle r)
    {
        if (r == null || r.assetData != this)
        {
            return false;
        }
        if (asset != null)
        {
            if (isGroupBundle())
            {
                BundleGroupLoaderTask.removeLoader(bundleRef, false);
            }
            else
            {
                asset.Unload(flag1);
            }
            asset = null;
        }
        bundleRef = string.Empty;
        u3dObj = null;
        gameObj = null;
        gameobject = null;
        assetTexure = null;
        assetClip = null;
        assetText = string.Empty;
        if (wwwloader != null)
        {
            wwwloader.Dispose();
            wwwloader = null;
        }
        if (webRequest != null)
        {
            webRequest.Dispose();
            webRequest = null;
        }
        assetEnd = false;
        loaderStep1_end = false;
        IResManage t = target as IResManage;
        target = null;
        if (enabled_targetDispose && t != null && t.checkCanDispose(this))
        {
            t.Dispose();
        }
        return true;
    }

    /// <summary>
    /// Frees the bundle; the assets already taken from it stay. A bundle a BundleGroupLoader shares
    /// stays with the group until the resource is let go.
    /// </summary>
    public void disposeAB()
    {
        if (asset == null || isGroupBundle())
        {
            return;
        }
        asset.Unload(false);
        asset = null;
    }

    bool isGroupBundle()
    {
        return !string.IsNullOrEmpty(bundleRef) && BundleGroupLoaderTask.holds(asset);
    }
}

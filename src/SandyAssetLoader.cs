/*
 * Loads one Unity asset (prefab, texture, material, text or audio) for a ResTempData request, from
 * Resources, the shared bundle ResManager.resoucesab, an already loaded bundle, or through a
 * nested SandyLoader (loader3) that fetches the bundle first. load checks and rewrites a private
 * copy of the request, then _startLoad hands it to ResManager.loader or loader3. startLoad, which
 * onLoad3Complete re-enters, reads the asset synchronously or in a Task coroutine. Loaded results
 * go through a dispatchComplete overload, which queues this loader for laterLoad or calls
 * checkLaterLoader to instantiate, parent, call back and raise onCompleteEvent. getValue reads the
 * shared request fields and loader3 in fixed priority, and unload clears them.
 */
using System;
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;

/**
 * 
 * 需要特别说明的是,SandyLoader完全依赖于ResManager管理,ResManager管理,管理的都是 SandyLoader,SandyLoader管理一切
 * 
 * ResManager 自己并不生成 SandyLoader,所有的SandyLoader的生成管理,依赖于 ResManager ,  ResManager调度SandyLoader
 * 
 * ResManager 本身只是一个 工具类, 并不是全局实例化的管理类,而SandyLoader 是一个全局实例类, 通过ResManager管理
 * 
 * 因此在查看SandyLoader  一定要同时了解 ResManager 的工作方式
 * 
 * 
 * 
 * 对于资源的管理起来会比较麻烦  , 因为首先手机和pc的内存管理比较特殊一些,与UPDATE 的资源管理想结合还会稍微复杂些,为此进行了 业务层和 资源管理层分离
 * 
 * 方便了业务层资源的管理
 * 
 *------sandyResLoader2 ----------
 * 读取检查缓存,加载资源
 */
public class SandyAssetLoader : RalreLinComponent , IResManage , ISandyLoader
{

	/// <summary>
	/// Set to true at the very start of load, before any guard, so it stays true even when load
	/// returns early.
	/// </summary>
	public bool isAssetLoader
	{
		set
		{
			_isAssetLoader = value;
		}
		get
		{
			return _isAssetLoader;
		}
	}

	private bool _isAssetLoader = false;

	/// <summary>
	/// The load result: the source asset, or for GameObjects the instance made in checkLaterLoader.
	/// load nulls it at the start, and getValue reads it as a late fallback.
	/// </summary>
	public UnityEngine.Object data;
	
	
	
	/// <summary>
	/// The URL that decides whether a bundle is involved. In release builds it comes from
	/// VersionControl.checkNewUIFile, otherwise from resData.url, and load may rebuild it as a
	/// .assetbundle path. onLoad3Complete tests it again.
	/// </summary>
	string newURL = null;
	/// <summary>
	/// Wraps whichever of _load, _load2 or _load332 is running. stoploadTask and unload stop it and
	/// set it to null.
	/// </summary>
	private Task loadTask;
	private bool isLoadComplete = false;
	
	public bool fromImage = false;
	
	
	/// <summary>
	/// True from startFrame until stopFrame, and exposed as isLoading.
	/// </summary>
	private bool canUpdate = false;
	
	
	/// <summary>
	/// Filled by _load from a per-resource bundle. request2 is filled by _load2 from Resources, and
	/// request244 by _load332 from ResManager.resoucesab.
	/// </summary>
	protected AssetBundleRequest request;
	
	private ResourceRequest request2;

	private AssetBundleRequest request244;

	
	/// <summary>
	/// When this is above zero, startFrame leaves canUpdate unchanged. stopFrame removes this
	/// listener id and resets it to 0.
	/// </summary>
	int frameId = 0;
	
	/// <summary>
	/// Copied as a string into resData.resAdds during load.
	/// </summary>
	public int compid = 0;

	// loader 读取进度操作
	SandyLoader loader3;

	// 预加载临时顺序判断
	object laterLoadTmpObj = null;

	/// <summary>
	/// Records that dispatchComplete has already passed data to ResManager.assetloaderComplete, so
	/// checkLaterLoader does not cache a second time through getValue2.
	/// </summary>
	bool tmp_saveCach = false;

	public void setVerFile( UpdateVerFile fi )
	{
	} 
	
	/// <summary>
	/// Unlike resId this has no null check, so it can only be read after load has set resData.
	/// </summary>
	public string url
	{
		get
		{
			return resData.url;
		}
	}
	public bool isLoading
	{
		get{return this.canUpdate;}
	}

	public string assetId 
	{
		get
		{
			return this.resData.assetId;
		}
	} 
	
	
	public string resId
	{
		// Returns an empty string when no request has been copied yet.
		get{ return resData == null ? string.Empty : resData.resId;}
	}
	
	

	

	/// <summary>
	/// Set once by Dispose. A repeat Dispose then returns at once, and checkEnabledLoad refuses
	/// every later load.
	/// </summary>
	bool child_Dispose_b = false;


	public void load( ResTempData dat )
	{
		isAssetLoader = true;

		// The guards run in this order. Each one returns without raising either a complete or an
		// error event, so a listener on this loader hears nothing.
		if (!SandyCore.inited)
		{
			return;
		}
		if (this.isDispose == true)
		{
			SandyDebug.LogError("sandyassetloader is dispose", dat.url);
			return;
		}
		
		

		if ( string.IsNullOrEmpty(dat.scene ))
		{
			SandyDebug.LogError("scene is null,", dat.resId);
			return;
		}
		
		
		if ( string.IsNullOrEmpty(dat.getValue2() ))
		{
			return;
		}

		// IndexOf matches anywhere, so the second test rejects any path segment that starts with
		// assetbundle, not only a bundle file with no name.
		if (dat.url.IndexOf("/.assetbundle") != -1)
		{
			SandyDebug.loadLog("path2 is error", dat.url);
			return;
		}
        if (dat.url.IndexOf("/assetbundle") != -1)
        {
            SandyDebug.loadLog("path2 is error", dat.url);
            return;
        }

        
		if ( !ResManager.sceneIsShow( dat.scene ) )
		{
			SandyDebug.LogWarning("complete not in scene22222,", dat.resId, dat.scene);

			return;
		}



		
		// The old state is cleared before resData is replaced, because unload passes the current
		// resData to ResLoadQueue.loaderUnload and the old loader3 must stop reporting into this
		// object.
		data = null;

		if (loader3 != null)
		{
			loader3.Dispose();
		}

		loader3 = null;

		this.unload();
		
		
		// Work on a copy so the url and assetId rewrites below never touch the caller's dat.
		this.resData = dat.createCopyData();
		
		
		
		// Outside CN builds, a url containing any resLang entry gets a version folder. If res_v
		// were "xx/", ".../res/bundle/a.assetbundle" becomes ".../res/xx/bundle/a.assetbundle".
		// Later matches find nothing left to replace.
		if (!SandyVer.isCN())
		{
			for (int i = 0; i < SandyLoader.resLang.Count; i++)
			{
				if (resData.url.IndexOf(SandyLoader.resLang[i]) != -1)
				{
					resData.url = resData.url.Replace("/res/bundle/", "/res/"+SandyVer.res_v+"bundle/");
				}
			}
		}


		newURL = string.Empty;
		
		bool flag = false;


		// Bundle status is taken from the url before any of the rewrites below.
		if (StringUtils.isAssetBundle(resData.url))
		{
			resData.loadFromAB = true;
		}
		
		// Release builds only. An empty url with a slashed assetId such as "ui/panel/main" becomes
		// url "ui/panel/main" and assetId "main", and the lookup uses the full path. A bare
		// assetId is looked up as given, and the result also becomes the url. flag is filled by
		// reference and later passed to checkLoadAB.
		if (ToolUtils.isRelease())
		{
			if (string.IsNullOrEmpty(resData.url))
			{
				if (!string.IsNullOrEmpty(resData.assetId))
				{
					if (resData.assetId.IndexOf("/") != -1)
					{
						resData.url = resData.assetId;


						string[] adddd = StringUtils.split(resData.assetId, '/');
						resData.assetId = adddd[adddd.Length-1];


						SandyDebug.loadLog("asset loader change1", resData.url, resData.assetId);
						
						newURL = VersionControl.checkNewUIFile(resData.url, this, ref flag);
					}
					else
					{
						// 异步获取文件,从线程 回来
						newURL = VersionControl.checkNewUIFile(resData.assetId, this, ref flag);
						
						resData.url = newURL;
					}
				}
				else
				{
					newURL = VersionControl.checkNewUIFile(resData.url, this, ref flag);
				}
				
			}
			else
			{
				// 异步获取文件,从线程 回来
				newURL = VersionControl.checkNewUIFile(resData.url, this, ref flag);
			}
		}
		else
		{
			newURL = resData.url;
		}

		
		// A url that matches any keepCachels entry is moved to scene50. The atlas step below
		// treats scene50 the same as a common atlas.
		for (int i = 0; i < SandyLoader.keepCachels.Count; i++)
		{
			if (resData.url.IndexOf(SandyLoader.keepCachels[i]) != -1)
			{
				resData.scene = SandySceneEnum.scene50;
			}
		}
		
		
		
		
		
		if (resData.isAtlas)
		{
			if (resData.scene ==  SandySceneEnum.scene50 || resData.isCommonAtlas)
			{
				// 常驻 或 公共的 图片都放到公共数组中
				UGUIstatistics.addCommonAtlas(resData.atlas);
			}
			else
			{
				UGUIstatistics.addAtlasByScene(resData.atlas, resData.scene);
			}
		}
		
	
		
		
		// When loadABNoAsync is set, reading from a bundle is forced to the synchronous path in
		// startLoad.
		if ( SandyLuaIO.loadABNoAsync && 
		     StringUtils.isAssetBundle( newURL ))
		{
			resData.@async = false;
		}
		
		
		
		
		if ( SandyLoader.checkLoadAB(resData, newURL , flag ))
		{
		}
		
		// When checkLoadAB agrees, release builds use Resources only if forceUserResouces is set,
		// and other builds always use Resources.
		if ( SandyLoader.checkLoadAB(resData, newURL , flag ))
		{
			if (ToolUtils.isRelease()) {
				
				if (resData.forceUserResouces) {
					resData.userResourcesLoad = true;
				}else{
					resData.userResourcesLoad = false;
				}
				
				
			}
			else
			{
				resData.userResourcesLoad = true;
			}
		}
        // This runs after the step above, so a newURL naming an .assetbundle always turns the
        // Resources route off.
        if (newURL.IndexOf(".assetbundle") != -1)
        {
            resData.userResourcesLoad = false;
        }
        else
		{
			// Rebuilds the bundle path from the url. "UI/Icon/Hero.png" becomes "ui/icon/hero",
			// then SandyServices.ui + "/ui/icon/hero.assetbundle". Replace strips these extensions
			// anywhere in the string, and resData.url itself keeps the stripped form.
			if ( SandyLoader.checkLoadAB(resData, newURL , flag ) )
			{
			
				resData.url = resData.url.ToLower();
				
				
				resData.url = resData.url.Replace(".png" ,string.Empty);
				resData.url = resData.url.Replace(".jpg" ,string.Empty);
				resData.url = resData.url.Replace(".ogg" ,string.Empty);
				resData.url = resData.url.Replace(".mp3" ,string.Empty);
				
				
				newURL = SandyServices.ui + "/"+ resData.url +  ".assetbundle";
			}


            
			// The atlas is already held, so nothing loads. The event carries resData, not an
			// asset, data stays null, and a reference is added only if ResLoadScene already has a
			// record.
			if (resData.isAtlas && SandyThemeManager.containerAtlas(resData.atlas))
			{
				// 不需要加载
				
				ResLoadQueue.loaderComplete(resData);


				
				if (ResLoadScene.getResLoad(resData) != null)
				{
					ResLoadScene.getResLoad(resData).addResRef(resData);
				}


				SandyEvent evt = new SandyEvent(SandyEventEnum.onCompleteEvent);
				evt.data = resData;
				evt.target = this;
				dispatchEvent(evt);
				return;
			}
			
			
			// 编辑模式加载图片完整,不加载图集,单张加载
			if (!fromImage && !ToolUtils.isRelease() && resData.isAtlas && !resData.isCommonAtlas)
			{
				// Same shortcut as the atlas case, but no ResLoadScene reference is added here.
				ResLoadQueue.loaderComplete(resData);
				
				SandyEvent evt = new SandyEvent(SandyEventEnum.onCompleteEvent);
				evt.data = resData;
				evt.target = this;
				dispatchEvent(evt);
				return;
			}
			
			
			
		}
		resData.resAdds = compid.ToString();

		// The keys are normalized before the cache check below, so lookups compare the same form
		// that gets stored.
		resData.url = StringUtils.remove2Line(resData.url);
		resData.assetId = StringUtils.remove2Line(resData.assetId);

		resData.assetId2 = StringUtils.remove2Line(resData.assetId2);

		
		// 防止一开始资源并没有加载,但是此时这个资源已经被加载过了
		// 包括两方,有ab包的判断
		if ( ResManager.checkLoadComplete(resData, true) && resData.haveMultRes == false)
		{
			// This path uses the GameObject overload of dispatchComplete, which skips the scene
			// check, ResLoadQueue and the cache step of the other overload.
			SandyDebug.loadLog("asset loader aready load end", resData.resId);
			
			loadAssetBundleComplete( ResManager.getResLoad( resData ) );
			return;
		}
		
		this.resData.target = this;
		

		
		this._startLoad();
	}



	/// <summary>
	/// Only sets canUpdate. No frame listener is registered here.
	/// </summary>
	private void startFrame()
	{
		if ( frameId > 0 )
		{
			return;
		}
		
		canUpdate = true;
	}
	
	/// <summary>
	/// Both dispatchComplete overloads and unload call this, so any completion also stops the Task
	/// wrapper.
	/// </summary>
	private void stopFrame()
	{

		canUpdate = false;
		this.stoploadTask();

		
		this.removeFrameListener(frameId);
		frameId = 0;
		
		
	}
	
	private void stoploadTask()
	{
		// Safe to call repeatedly: the second call finds loadTask null and does nothing.
		if ( loadTask != null)
		{
			loadTask.Stop();
			loadTask = null;
		}
	}


	// 检查 是否 可以 加载
	private bool checkEnabledLoad( )
	{
		// A load goes ahead only when this object is not disposed, a request copy exists, Dispose
		// has not run, and ResLoadScene still holds a live record for the request. Otherwise
		// startLoad, __load22, __load23 and laterLoad return silently.
		if ( this.isDispose )
		{
			return false;
		}
		
		if ( resData == null || child_Dispose_b )
		{
			return false;
		}
		
		if ( ResLoadScene.getResLoad( resData ) == null )
		{
			return false;
		}
		
		if (ResLoadScene.getResLoad(resData).isDispose == true)
		{
			return false;
		}
		
		return true;
	}
 	
	
	/**
	 * 从缓存中 加载 game obj
	 * 
	 */
	public void startLoad( bool fromQueue = false )
	{
		if (!checkEnabledLoad())
		{
			return;
		}
		// The start time is recorded only after the checks pass.
		ResLoadScene.recordStartTime(resData);
		
		
		// Four routes. Async uses a Task over _load332 when SandyCore.loadResoucesFromAB is set
		// and Resources is not forced, otherwise _load2. Sync uses __load233 or __load23 under the
		// same test.
		if ( resData.userResourcesLoad )
		{
			
			SandyDebug.loadLog("load userResourcesLoad:" + resData.assetId, resData.@async,resData.forceUserResouces);
		
			if( resData.@async )
			{
				startFrame();
				
				// 添加到 update中
				
				if (SandyCore.loadResoucesFromAB && resData.forceUserResouces == false) {
					loadTask = new Task(_load332());
				}else{
					loadTask = new Task(_load2());
				}
				
				
				
				// Applied to every Task this loader creates.
				loadTask.setSkipPause(true);
				
				
			}
			else
			{
				if (ToolUtils.isEditor())
				{
					SandyDebug.loadLog("async3 ", resData.resId);
				}
				if (SandyCore.loadResoucesFromAB && resData.forceUserResouces == false) {
					__load233();
				}else{
					__load23();
				}
				
				
				
			}

			
			
			return;
		}
		
		
		SandyDebug.loadLog("SandyAssetLoader-1", resData.resId, resData.@async);
		
		// Only a bundle that checkLoadComplete reports as loaded is read. Async reads go through
		// _load, and sync reads are handed to AssetBundleLoadQueue.addGameLoader2 instead of being
		// done here. When the bundle is not loaded, only a log line is written.
		if ( !string.IsNullOrEmpty( resData.url ) )
		{
			
			
			// 加载ab中的 asset
			// 如果 ab 已经加载完毕,就直接载入
			if ( ResManager.checkLoadComplete( resData , false ) )
			{
				
				// 单例模式,所以在ab包读取队列里面,队列
				if ( resData.@async  )
				{
					SandyDebug.loadLog("SandyAssetLoader-3", resData.resId);
					
					startFrame();
					
					//适合异步加载那些比较大的文件，会开启线程等待文件加载完后再继续往下走
					loadTask = new Task(_load());
					
					
					loadTask.setSkipPause(true);
					
				}
				else
				{
					// j记录下 同步加载的,在ab包读取的
					SandyDebug.loadLog("SandyAssetLoader-4", resData.resId);
					if (ToolUtils.isEditor())
					{
						SandyDebug.loadLog("async4 ", newURL);
					}
					AssetBundleLoadQueue.addGameLoader2( this );
				}
				
			}
			else
			{
				SandyDebug.loadLog("SandyAssetLoader-4 is null", resData.resId);
			}
			
			
		}
		else
		if ( !ToolUtils.isRelease() )
		{
			// 如果 资源文件不存在,那么取 resource 里面加载

			if ( resData.@async )
			{
				
				SandyDebug.loadLog("SandyAssetLoader-5", resData.resId);
				startFrame();
				
				//适合异步加载那些比较大的文件，会开启线程等待文件加载完后再继续往下走
				loadTask = new Task(_load2());
				
				
				loadTask.setSkipPause(true);
				
			}
			else
			{
				if (ToolUtils.isEditor())
				{
					SandyDebug.loadLog("async5 ", newURL);
				}
				SandyDebug.loadLog("SandyAssetLoader-6", resData.resId);
				
				__load23();
			}
			
		}


		
	}
	
	
	/**
	 * 读取 自己
	 * 
	 * 有 ab包,读取 ab包时 读取自己
	 * 
	 */
	private void _startLoad( )
	{
		
		SandyDebug.loadLog("in asset , startLoad" , resData.resId, resData.userResourcesLoad, resData.type, resData.@async, resData.loadFromAB);
		
		// Resources requests, and requests whose bundle is already loaded, go to
		// ResManager.loader. An unloaded bundle, or an empty url in release builds, goes through
		// loader3.
		if ( resData.userResourcesLoad )
		{
			ResManager.loader( this.resData ,true);
			return;
		}
		
		
		if ( !string.IsNullOrEmpty( resData.url ) )
		{
			
			
			// 加载ab中的 asset
			// 如果 ab 已经加载完毕,就直接载入
			if ( !ResManager.checkLoadComplete( resData , false ) )
			{
				SandyDebug.loadLog("SandyAssetLoader-2", resData.resId);
				
				// 加载 ab 一定是异步的,原因是 资源的访问是顺序访问,因此 异步读取也是顺序读取
				startLoader2();
			}
			else
			{
				// 资源有加载 过
				SandyDebug.loadLog("SandyAssetLoader-22", resData.resId);
				
				ResManager.loader( this.resData ,true);
			}
			
			
		}
		else
		if( !ToolUtils.isRelease() )
		{
			// 如果 资源文件不存在,那么取 resource 里面加载
			// 这个属于退而求其次的手段,这时候会去调用 resources文件下的同名资源,不予推荐这样做
			SandyDebug.loadLog("SandyAssetLoader-77", resData.resId);
			ResManager.loader( this.resData ,true);

			
		}
		else
		{
			SandyDebug.loadLog("SandyAssetLoader-7", resData.resId);
			startLoader2();
		}
	}
	
	/**
	 * 这一步很重要
	 */
	private void startLoader2( )
	{
		// loader3 is created once and its three listeners are attached once. It is reused until
		// load or Dispose disposes it.
		if (loader3 == null)
		{
			loader3 = new SandyLoader();
			loader3.addEventListener(SandyEventEnum.onCompleteEvent, onLoad3Complete);
			loader3.addEventListener(SandyEventEnum.onErrorEvent, loadError);

			loader3.addEventListener(SandyEventEnum.loadChangeEvent1, loadChangeEvent1);
		}
		
		
		// loader3 gets its own copy, with the rewritten url set explicitly after the copy.
		ResTempData dat = new ResTempData();
		this.resData.copy( dat );

		
		// 这里使用的是 url 同样也会自动处理如果是res/bundle/ 还是换成了  res/sc/bundle/
		loader3.fromAssetLoader = true;
		dat.url = resData.url;
		loader3.load( dat );
	}
	
	private void loadChangeEvent1(SandyEvent e)
	{
		// Trims assetId to its last path segment, so "ui/panel/main" becomes "main". An id without
		// a slash is left as it is.
		if (resData.assetId.IndexOf('/') != -1)
		{
			string[] adddd = StringUtils.split(resData.assetId, '/');
			resData.assetId = adddd[adddd.Length - 1];
		}
		
	}	
	
	/**
	 * 这一步很重要
	 */
	private void onLoad3Complete( SandyEvent evt  )
	{
		// Once the bundle is in, a bundle newURL runs startLoad to read the asset out of it. Other
		// files complete directly, and getValue then finds loader3's data.
		if ( isDispose )
		{
			this.unload();
			return;
		}
		
		
		SandyDebug.loadLog("assetloader, loader load onLoad3Complete", resData.resId);
		
		
		if ( StringUtils.isAssetBundle( newURL )){
			startLoad(false);
		}else{
			dispatchComplete();
		}
		
	}
	
	/// <summary>
	/// The default null argument lets this serve both as a loader3 listener and as a direct call.
	/// The error event carries no data.
	/// </summary>
	private void loadError(SandyEvent evt1 = null)
	{
		ResLoadQueue.loaderError( resData );
		
		SandyEvent evt = new SandyEvent(SandyEventEnum.onErrorEvent);
		evt.target = this;
		dispatchEvent(evt);
		
	}


	/**
	 * 停止加载
	 */
	public void stopLoad()
	{
		if ( loader3 != null )
		{
			// loader3 is stopped but kept for reuse.
			loader3.stopLoad();
		}
		
		this.stopFrame();
		
		stoploadTask();
	}
	
	
	/**
	 * 冲ab包中读取
	 */
	
	private System.Collections.IEnumerator _load()
	{
		
		
		// The coroutine that reads from a loaded bundle. With an empty assetId it unloads and
		// reports an error, then falls through. unload has nulled request, so nothing is
		// dispatched.
		if ( resData == null )
		{
			stopLoad();
			loadError();
			yield break;
		}
		
		
		if ( string.IsNullOrEmpty( resData.assetId ) )
		{
			SandyDebug.LogWarning("assetid is none" , resData.resId);
			
			this.unload();
			
			loadError();
		}
		else
		{
			ResData resd = ResManager.getRes( resData );
			
			if ( resd == null )
			{
				RalreLinMonoBehaviour.LogWarning("sandyassetloader error2", resData.url);

				stopLoad();
				loadError();
				
				yield break;
			}
			var id = resData.assetId ;
			


			if ( resData.type == U3dObjectEnum.Gameobject_t )
			{
				
				if ( resd.asset == null )
				{
				
					stopLoad();
					loadError();
					yield break;
				}
				
				
				// Bundle names are full paths, so the first name that contains the id plus
				// ".prefab" is used. "Hero" picks "assets/ui/hero.prefab". When nothing matches,
				// id is left unchanged.
				var names = resd.asset.GetAllAssetNames();
				if (names.Length > 0)
				{
					for (var i = 0; i < names.Length; i++)
					{
						if (names[i].IndexOf(id.ToLower() + ".prefab") != -1)
						{
							id = names[i];
							break;
						}
					}
				}
				request = resd.LoadAssetAsync( id, ClassUtils.getU3dObjType(resData.type) );
			}else{
				
				if ( resData.type == U3dObjectEnum.Texture2D_t )
				{
					request = resd.LoadAssetAsync( id, ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.Material_t )
				{
					request = resd.LoadAssetAsync( id, ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.TextAsset_t )
				{
					request = resd.LoadAssetAsync( id, ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.AudioClip_t )
				{
					request = resd.LoadAssetAsync( id, ClassUtils.getU3dObjType(resData.type) );
				}
			}
			
			// Any type other than the five listed leaves request null, so the coroutine ends
			// without dispatching.
			yield return request;
		}
		
		
		stoploadTask();
		
		// A dispose during the wait only unloads. Otherwise dispatchComplete reads request.asset
		// through getValue.
		if (isDispose)
		{
			unload();
		}
		else if (request != null)
		{
			dispatchComplete();
		}
		 
	}
	
	
	/**
	 *
	 * 
	 * 冲ab包中读取
	 * 同步冲ab包读取
	 */
	public void __load22()
	{
		
		
		// The synchronous twin of _load. It dispatches even when no asset was found, in which case
		// data stays null.
		if (!checkEnabledLoad())
		{
			return;
		}
		
		ResData resd = ResManager.getRes( resData );
		
		if ( resd == null )
		{
			return;
		}
		
		
		if ( resData == null )
		{
			return ;
		}
		
		
		var id = resData.assetId ;
		
		
		 
		if ( resd.getAsset() != null){
			if ( resData.type == U3dObjectEnum.Gameobject_t )
			{
				
				
				
				var names = resd.asset.GetAllAssetNames();
				if (names.Length > 0)
				{
					for (var i = 0; i < names.Length; i++)
					{
						if (names[i].IndexOf(id.ToLower() + ".prefab") != -1)
						{
							id = names[i];
							break;
						}
					}
				}
				
				
				data = resd.LoadAsset( id , ClassUtils.getU3dObjType(resData.type)) ;
				
			}else{
				
				if ( resData.type == U3dObjectEnum.Texture2D_t )
				{
					data = resd.LoadAsset( id , ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.Material_t )
				{
					data = resd.LoadAsset( id , ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.TextAsset_t )
				{
					data = resd.LoadAsset( id , ClassUtils.getU3dObjType(resData.type) );
				}else
				if ( resData.type == U3dObjectEnum.AudioClip_t )
				{
					data = resd.LoadAsset( id , ClassUtils.getU3dObjType(resData.type) );
				}
			}
		}
		
		
		dispatchComplete();
		
	}
	
	
	
	/**
	 * 冲ab包中读取
	 */
	private System.Collections.IEnumerator _load332()
	{
		
		if ( resData.type == U3dObjectEnum.Gameobject_t )
		{
			
			// All five types are looked up in the shared bundle by getValue2(), never by assetId.
			request244 = ResManager.resoucesab.LoadAssetAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
		}else

			if ( resData.type == U3dObjectEnum.Texture2D_t )
			{
				request244 = ResManager.resoucesab.LoadAssetAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}else
				if ( resData.type == U3dObjectEnum.Material_t )
				{
					request244 = ResManager.resoucesab.LoadAssetAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
				}else
					if ( resData.type == U3dObjectEnum.TextAsset_t )
					{
						request244 = ResManager.resoucesab.LoadAssetAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
					}else
						if ( resData.type == U3dObjectEnum.AudioClip_t )
						{
						request244 = ResManager.resoucesab.LoadAssetAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
						}
		
		yield return request244;
		
		stoploadTask();
		
		if (isDispose)
		{
			unload();
		}
		else if (request244 != null)
		{
			dispatchComplete();
		}
	}	
	
	
	/**
	 * 资源一定存在
	 * 
	 * 冲loader中读取
	 */
	private System.Collections.IEnumerator _load2()
	{
		if ( resData.type == U3dObjectEnum.Gameobject_t )
		{
			
			if (resData.userResourcesLoad)
			{
				// Throughout _load2, getValue2() is used when userResourcesLoad is set and assetId
				// otherwise.
				request2 = Resources.LoadAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				request2 = Resources.LoadAsync( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		
		if ( resData.type == U3dObjectEnum.Texture2D_t )
		{
			
			if (resData.userResourcesLoad)
			{
				request2 = Resources.LoadAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				request2 = Resources.LoadAsync( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.Material_t )
		{
			
			if (resData.userResourcesLoad)
			{
				request2 = Resources.LoadAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				request2 = Resources.LoadAsync( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.TextAsset_t )
		{
			
			if (resData.userResourcesLoad)
			{
				request2 = Resources.LoadAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				request2 = Resources.LoadAsync( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.AudioClip_t )
		{
			
			if (resData.userResourcesLoad)
			{
				request2 = Resources.LoadAsync( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				request2 = Resources.LoadAsync( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}
		
		yield return request2;
		stoploadTask();
		
		if (isDispose)
		{
			unload();
		}else if ( request2 != null) {
			
			dispatchComplete();
		}
		
		
	}	
	
	
	/**
	 * 
	 * 同步 资源一定存在
	 * 
	 * 冲resource 中读取
	 */
	public void __load23()
	{
		
		// Uses the same name choice as _load2, but with blocking Resources.Load, and the result is
		// stored straight into data.
		if (!checkEnabledLoad())
		{
			return;
		}
		
		if ( resData.type == U3dObjectEnum.Gameobject_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = Resources.Load( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = Resources.Load( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		
		if ( resData.type == U3dObjectEnum.Texture2D_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = Resources.Load( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = Resources.Load( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.Material_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = Resources.Load( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = Resources.Load( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.TextAsset_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = Resources.Load( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = Resources.Load( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
		if ( resData.type == U3dObjectEnum.AudioClip_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = Resources.Load( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = Resources.Load( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}
		
		
		
		
		
		dispatchComplete();
	}
	
	
	/**
	 * 
	 * 同步 资源一定存在
	 * 
	 * 冲AssetBundler 中读取
	 */
	public void __load233()
	{
		
		// Reads the shared bundle synchronously, using the same name choice as __load23. Unlike
		// __load23 it does not call checkEnabledLoad first.
		if ( resData.type == U3dObjectEnum.Gameobject_t )
		{
			
			if (resData.userResourcesLoad)
			{
				data = ResManager.resoucesab.LoadAsset( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
			}
			else
			{
				data = ResManager.resoucesab.LoadAsset( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
			}
		}else
			
			if ( resData.type == U3dObjectEnum.Texture2D_t )
			{
				
				if (resData.userResourcesLoad)
				{
					data = ResManager.resoucesab.LoadAsset( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
				}
				else
				{
					data = ResManager.resoucesab.LoadAsset( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
				}
			}else
				if ( resData.type == U3dObjectEnum.Material_t )
				{
					
					if (resData.userResourcesLoad)
					{
						data = ResManager.resoucesab.LoadAsset( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
					}
					else
					{
						data = ResManager.resoucesab.LoadAsset( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
					}
				}else
					if ( resData.type == U3dObjectEnum.TextAsset_t )
					{
						
						if (resData.userResourcesLoad)
						{
							data = ResManager.resoucesab.LoadAsset( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
						}
						else
						{
							data = ResManager.resoucesab.LoadAsset( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
						}
					}else
						if ( resData.type == U3dObjectEnum.AudioClip_t )
						{
							
							if (resData.userResourcesLoad)
							{
								data = ResManager.resoucesab.LoadAsset( resData.getValue2(), ClassUtils.getU3dObjType(resData.type) );
							}
							else
							{
								data = ResManager.resoucesab.LoadAsset( resData.assetId, ClassUtils.getU3dObjType(resData.type) );
							}
						}		
		
		dispatchComplete();
	}
	
	
	
	/**
	 * 因为用了异步加载, , 那么这个方法暂时性作废了
	 */
	private void onFrame( params object[] args )
	{
		this.Update();
	}
	
	public override void Update()
	{
		base.Update();
		
		onLoadProgress();
	}
	
	
	
	private bool isDone()
	{
		// request takes priority over request2. Without either, the load counts as not done, at
		// progress 0.
		if ( request != null )
		{
			return request.isDone;
		}
		
		if ( request2 != null )
		{
			return request2.isDone;
		}
		
		return false;
	}
	
	private float getprogress()
	{
		if ( request != null )
		{
			
			return request.progress;
		}
		
		if ( request2 != null )
		{
			return request2.progress;
		}
		
		return 0.0f;
	}
	
	private bool haveValue()
	{
		if ( request2 != null )
		{
			
			return true;
		}
		
		if ( request != null )
		{
			
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Priority order: request2, request244, request (exceptions ignored), loader3's bundle
	/// mainAsset, loader3.getData(), data, then the ResManager record's mainAssets. Before unload,
	/// this returns the source asset ahead of any instance held in data.
	/// </summary>
	private UnityEngine.Object getValue( )
	{
		
		UnityEngine.Object obj = null;
		
		if ( request2 != null )
		{
			obj = request2.asset;
			
			if ( obj != null )
			{
				return obj;
			}
			
		}

		if (request244 != null)
		{
			obj = request244.asset;
			if (obj != null)
			{
				return obj;
			}
		}
		
		if ( request != null )
		{
			try
			{
				obj = request.asset;
				
				if ( obj != null )
				{
					return obj;
				}
			}
			catch(Exception)
			{
				
			}
		}
		
		if ( loader3 != null && loader3.resData.asset != null)
		{
			// 此 方式是通过 资源包管理之后的加载方式
			// 包括一种情况,那就是编辑模式的情况, loader3 的文件是 .assetbundle 这种情况下 , 会自动设置 resData.asset 等等
			
			obj = loader3.resData.asset.mainAsset;

			if (obj != null)
			{
				return obj;
			}
		}
		
		if ( loader3 != null)
		{
			
			obj = loader3.getData();
			
			if (obj != null)
			{
				return obj;
			}
		}
		
		
		
		if ( data != null)
		{
			return data;
		}
		
		
		if ( ResManager.getResLoad(resData) != null )
		{
			obj = ResManager.getResLoad(resData).mainAssets;
			
			if ( obj != null )
			{
				return obj;
			}
		}

		return null;
	}
	
	
	private UnityEngine.Object getValue2( )
	{
		
		// Same order as getValue but without data, so it never returns an instance.
		// checkLaterLoader relies on that when caching.
		UnityEngine.Object obj = null;
		if ( request2 != null )
		{
			try
			{
				obj = request2.asset;
			}
			catch(Exception)
			{
				
			}
			
			if ( obj != null )
			{
				return obj;
			}
			
		}

		if (request244 != null )
		{
			obj = request244.asset;
			
			if ( obj != null )
			{
				return obj;
			}
		}
		
		if ( request != null )
		{
			try
			{
				
				obj = request.asset;
			}
			catch(Exception)
			{
				
			}
			
			if ( obj != null )
			{
				return obj;
			}
		}
		
		if ( loader3 != null && loader3.resData.asset != null)
		{
			// 此 方式是通过 资源包管理之后的加载方式
			// 包括一种情况,那就是编辑模式的情况, loader3 的文件是 .assetbundle 这种情况下 , 会自动设置 resData.asset 等等
			
			obj = loader3.resData.asset.mainAsset;
			
			if (obj != null)
			{
				return obj;
			}
		}
		
		if ( loader3 != null)
		{
			obj = loader3.getData();
			
			if (obj != null)
			{
				return obj;
			}
		}
		
		if ( ResManager.getResLoad(resData) != null )
		{
			obj = ResManager.getResLoad(resData).mainAssets;
			
			if ( obj != null )
			{
				return obj;
			}
		}
		
		return null;
	}
	
	/**
	 * 
	 * 
	 * 获取文本
	 */
	public string getText()
	{
		// Only TextAsset requests return text. TextAsset.ToString returns the file contents, and
		// compressed ones go through SandyLuaUtil.Decompress.
		if ( resData.type != U3dObjectEnum.TextAsset_t )
		{
			return string.Empty;
		}
		
		if ( getValue() != null )
		{
			//压缩时聊天气泡数据为加密的字符串，Lua读取时报错，访问m_lLuaString只能用此方式
			if(resData.isCompress)
				return SandyLuaUtil.Decompress(getValue().ToString());
			else
				return getValue().ToString();
		}
		
		if(loader3 != null)
		{
			return loader3.getText();
		}
		
		return string.Empty;
	}

	public string getDecryptText()
	{
		// Decodes the asset bytes as UTF-8 before SEncrypt.ByteDecrypt. Unlike getText it does not
		// test resData.type.
		if ( getValue() != null )
		{
			byte[] bt = (getValue() as UnityEngine.TextAsset).bytes;
			return SEncrypt.ByteDecrypt(Encoding.UTF8.GetString(bt));
		}
		
		if(loader3 != null)
		{
			return SEncrypt.ByteDecrypt(loader3.getText());
		}
		
		return string.Empty;
	}
	
	private void onLoadProgress()
	{
		if (canUpdate == false)
		{
			return;
		}
	}
	
	
	
	public  void loadAssetBundleComplete(ResLoadAssetBundle d){
		
		// Passes the bundle record's u3dObj straight on as the result.
		dispatchComplete( d.assetData.u3dObj );
		
	}
	public  void loadAssetBundleError(ResLoadAssetBundle d){
		RalreLinMonoBehaviour.trace("------loadAssetBundleError---");
	}
	

	private void dispatchComplete( GameObject obj )
	{
		
		// Nothing is instantiated here. The object is parented and tagged as is, and unload is not
		// called.
		stopFrame();
		
		
		isLoadComplete = true;
		
		ResLoadScene.addResRef(resData);
		
		data = obj;
		
		
		// 根据是否 设置 parent 设置创建出来的娃娃
		
		if ( resData.parent != null )
		{
			
			if ( resData.type == U3dObjectEnum.Gameobject_t )
			{

				SandyUITools.addChild( data as GameObject, resData.parent.gameObject, true );


			}
		}
		
		
		if ( resData.type == U3dObjectEnum.Gameobject_t )
		{
			
			// The request is stored on SandyComponent, or on SandyMonoBehaviour only when there is
			// no SandyComponent.
			SandyComponent sr = (data as GameObject).GetComponent<SandyComponent>();
			
			if ( sr != null )
			{
				sr.resData = resData;
			}
			else
			{
				var srb = (data as GameObject).GetComponent<SandyMonoBehaviour>();
				
				if ( srb != null )
				{
					srb.resData = resData;
				}
			}
			
			
			
		}
		
		
		// dataCallback has priority. The proxy route runs only when there is no callback and the
		// id is positive.
		if (resData.dataCallback != null)
		{
			resData.dataCallback(data, resData);
		}else if (resData.dataProxyId > 0) {
			SandyCallLuaTool.callLua("LuaDataProxy.callFunc_dataCallback", resData.dataProxyId, data, resData, resData.scene);
		}
		
		
		
		SandyEvent evt = new SandyEvent(SandyEventEnum.onCompleteEvent);
		evt.target = this;
		
		evt.data = data;
		
		dispatchEvent(evt);
		
	}
		
		



	

	
	/**
	 * 
	 * 加载完成
	 */
	private void dispatchComplete( UnityEngine.Object obj = null )
	{
		
		// Reset on every completion so one load's caching cannot carry over into the next.
		tmp_saveCach = false;
		
		// A result for a scene that is no longer shown is dropped: this loader removes its cache
		// entry and disposes, and no event is raised.
		if ( !ResManager.sceneIsShow( resData.scene ))
		{
			SandyDebug.loadLog("complete not in scene,", resData.resId , resData.scene );
			
			this.disposeAndDelCache();
			
			
			return;
		}
		
		
		SandyDebug.loadLog("SandyAssetLoader , dispatchComplete", resData.resId);
		

		
		stopFrame();
		
		
		isLoadComplete = true;
		
		ResLoadQueue.loaderComplete( resData );
		
		ResLoadScene.addResRef(resData);
		
		
		// 只保持 第一个访问的副本,而且需要 本身是 非首次加载的
		if (resData.notInstantiate == false && resData.@async == false && this.data != null)
		{
			tmp_saveCach = true;
			ResManager.assetloaderComplete(resData, data);
		}
		

		
		// 直接传递进入数值
		if ( resData.notInstantiate == false && resData.@async == false && 
		     resData.immLoad == false && resData.type == U3dObjectEnum.Gameobject_t )
		{
			// 目前仅仅是 gameobject 支持
			
			var extName = resData.getResType();
			
			if ( obj == null)
			{
				if( getValue() == null)
				{
                    SandyDebug.loadLog("sandyassetloader getvalue is null again again again1", resData.resId);
					return;
				}
				
				laterLoadTmpObj = null;
				
				AssetBundleLoadQueue.addGameLoader( this );
			}
			else
			{
				laterLoadTmpObj = obj;
				
				AssetBundleLoadQueue.addGameLoader( this );
			}
			
			
		}
		else
		{
			checkLaterLoader(obj);
		}
	}
	
	
	/**
	 * second load ,step by step
	 */ 
	private void checkLaterLoader( UnityEngine.Object obj = null)
	{
		
		// Second stage of completion, reached directly or through laterLoad.
		if ( resData == null )
		{
			return;
		}
		if (resData.notInstantiate == false && isDispose == false)
		{
			
			
			if (resData.type == U3dObjectEnum.Gameobject_t)
			{
				
				var extName = resData.getResType();
				
				if ( obj == null)
				{
					
					if( getValue() == null)
					{
                        SandyDebug.loadLog("sandyassetloader getvalue is null again again again2",  resData.resId);
						return;
					}
					
					try
					{
						
						// A failed instantiate is swallowed, which leaves data at its previous
						// value.
						data = (UnityEngine.GameObject)UnityEngine.GameObject.Instantiate( getValue() );
						
					}
					catch( Exception )
					{
					}
				}
				else
				{
					
					
					try
					{
						data = (UnityEngine.GameObject)GameObject.Instantiate( obj );
						
					}
					catch( Exception )
					{
					}
				}
			}
			else
			{
				
				if (obj == null)
				{
					data = getValue();
				}
				else
				{
					data = obj;
				}
				
				
				
			}
		}
		
		
		// Caches the source asset, not the instance, when dispatchComplete did not cache and no
		// object was passed in.
		if (resData.notInstantiate == false && tmp_saveCach == false 
            && obj == null
            )
		{
			ResManager.assetloaderComplete(resData, getValue2());
		}
		
		
		// 挂载
		
		if ( resData.parent != null && isDispose == false && resData.type == U3dObjectEnum.Gameobject_t && data != null )
		{
			SandyUITools.addChild( data as GameObject, resData.parent.gameObject, true );
		}
		
		
		if ( resData.type == U3dObjectEnum.Gameobject_t && data != null )
		{
			SandyComponent sr = (data as GameObject).GetComponent<SandyComponent>();
			
			if ( sr != null )
			{
				sr.resData = resData;
			}
			else
			{
				
				var srb = (data as GameObject).GetComponent<SandyMonoBehaviour>();
				
				if ( srb != null )
				{
					srb.resData = resData;
				}
			}
		}
		
		
		// 直接回调,这里写死,避免被别的协程抢占优先访问
		if (resData.dataCallback != null)
		{
			resData.dataCallback(data, resData);
		}else if (resData.dataProxyId > 0) {
			SandyCallLuaTool.callLua("LuaDataProxy.callFunc_dataCallback", resData.dataProxyId, data, resData, resData.scene);
		}
		
		
		
		SandyDebug.loadLog("sandyAssetLoader load end ,", data != null ,resData.resId);
		
		
		// unload runs before the event, so request handles are already gone and listeners should
		// use evt.data. data itself survives unload.
		this.unload();
		
		SandyEvent evt = new SandyEvent(SandyEventEnum.onCompleteEvent);
		evt.target = this;
		
		evt.data = data;

		dispatchEvent(evt);
	}
	
	
	
	/**
	 * 在预加载资源中 在调用 laterload() 进入代码是
	 */ 
	public void laterLoad( UnityEngine.Object obj = null )
	{
		
		if ( !this.checkEnabledLoad() )
		{
			return;
		}
		
		
		// An object passed in takes priority over the one stored by dispatchComplete.
		if ( obj != null)
		{
			checkLaterLoader(obj);
			
			return;
		}
		
		if ( this.laterLoadTmpObj == null )
		{
			checkLaterLoader( null );
		}
		else
		{
			checkLaterLoader( laterLoadTmpObj as UnityEngine.Object );
		}
		
	}
	
	
	public void unload()
	{

		// Takes this loader off AssetBundleLoadQueue, tells ResLoadQueue using the current
		// resData, then stops work. loader3 is unloaded only for GameObject requests, and resData
		// and data are kept.
		AssetBundleLoadQueue.removeLoader( this );
		
		ResLoadQueue.loaderUnload(this.resData);
		
		stopFrame();
		
		laterLoadTmpObj = null;
		
		
		if (loadTask != null)
		{
			
			loadTask.Stop();
			loadTask = null;
		}
		
		if (resData != null)
		{
			if (resData.type == U3dObjectEnum.Gameobject_t)
			{
				if (loader3 != null)
				{
					loader3.unload();
				}
			}
		}

		
		isLoadComplete = false;
		
		
		// request 是在 协程中,自动destory
		request = null;
		
		// request2 是在协程中,自动destory
		request2 = null;
		request244 = null;
	}
	
	
	/**
	 * 强制 销毁,不用引用计数判断
	 */ 
	public bool checkCanDispose( ResData d )
	{
		
		// True only when both requests exist and share resIdNoScene. Scene and reference counts
		// are ignored.
		if ( this.resData != null && d != null)
		{
			if ( this.resData.resIdNoScene == d.resIdNoScene )
			{
				return true;
			}
		}
		
		return false;
	}  

	
	/**
	 * 
	 * 释放资源
	 */
	public override void Dispose()
	{
		
		// Runs once. It unloads, disposes loader3, then disposes the base.
		if (child_Dispose_b)
		{
			return;
		}
		child_Dispose_b = true;
		
		
		this.unload();
		
		if (loader3 != null)
		{
			loader3.Dispose();
		}
		
		loader3 = null;
		
		base.Dispose();
	}	
	
	
	/**
	 *  临时加入缓存中,当加载结束之后调用此方法,当资源没有人使用的时候统一释放资源
	 */ 
	public void disposeAndDelCache()
	{
		// loader3 is nulled after its own cache removal, so the Dispose below does not dispose it
		// a second time.
		ResManager.removeFromCache(resData, false);
		
		if ( loader3 != null ) { loader3.disposeAndDelCache(false); }
		
		loader3 = null;
		
		Dispose();
		
	}
	
	
	
	public  void onLoadProgressByThread(IRequestMessage f,object obj)
	{
	}
	
	public  void onLoadCompleteByThread(IRequestMessage f,object obj)
	{
		
	}
	
	public  void onLoadErrorByThread(IRequestMessage f,object obj)
	{
		
	}
	
	public void laterLoad2 ()
	{
		
	}

}

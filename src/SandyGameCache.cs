/*
 * Static helpers that release resources grouped under a popup or scene name, and start loads of
 * game objects, materials and audio. Each release clears resource records, timers, atlases and Lua
 * state for a domain, with loaderUnload_enabled turned off around the resource and timer removals
 * and back on after them. When imm is true, setLaterDisposeResBool is called with false before the
 * cleanup and with true at its end.
 */
using System;
public class SandyGameCache:RalreLinMonoBehaviour{

	
	//根据弹出窗口进行资源清理
	public static void removeByPopup(string s,bool imm=false)
	{
		// A null or empty name returns before any flag is changed.
		if(string.IsNullOrEmpty(s)) return;
		if(imm) SandyLuaIO.setLaterDisposeResBool(false);
		SandyDebug.loadLog("removeByPopup Dispose,",s,ResManager.laterDisposeResBool);
		ResManager.loaderUnload_enabled=false;
		ResManager.removeByScene(s);
		SandyContainerCompItem.removeAll(s);		
		TimeManager.Instance().removeAllTimeByDomain(s);
		ResManager.loaderUnload_enabled=true;
		
		UGUIstatistics.disposeAtlasByScene(s);	
		
		LuaScriptMgr.Instance.disposeByDomain(s);
		
		if(imm) SandyLuaIO.setLaterDisposeResBool(true);
		
	}
	
	//根据 场景转换 进行资源清理
	public static void removeByScene(string preScene,string currScene,bool imm=false)
	{
		if(imm) SandyLuaIO.setLaterDisposeResBool(false);
		SandyDebug.loadLog("removeByScene Dispose,",preScene,currScene,ResManager.laterDisposeResBool);
		//背包数据
		ResManager.removeByScene(SandySceneEnum.scene70);
		ResManager.removeByScene(SandySceneEnum.scene80);
		
		if(currScene==SceneEnum.scene3)
		{
			//不再使用的资源 特殊处理 例如：没有在3处释放背包用到的txt
			ResManager.removeByType(U3dObjectEnum.TextAsset_t);
		}
		// App events of the previous scene are removed unless that scene was scene2.
		if(preScene!=SceneEnum.scene2) //践踏到了start界面就清理了
			SandyCore.game.removeAllAppEventByDomain(preScene);
		
		ResManager.loaderUnload_enabled=false;
		ResManager.removeByScene(preScene);		
		TimeManager.Instance().removeAllTimeByDomain(preScene);
		ResManager.loaderUnload_enabled=true;
		
		UGUIstatistics.disposeAtlasByScene(preScene);
		UGUIstatistics.disposeAtlasByScene(SandySceneEnum.scene70);
		
		LuaScriptMgr.Instance.disposeByDomain(preScene);
		
		if(imm) SandyLuaIO.setLaterDisposeResBool(true);
	}
	
	//从资源管理器删除记录
	public static void removeFromCache(ResTempData d,bool imm=false)
	{
		ResManager.removeFromCache(d,imm);
	}

	//卸载一组资源
	public static void removeDomain(string s)
	{
		SandyDebug.loadLog("removeDomain Dispose,",s);
		ResManager.removeByScene(s);
	}

	public static int getTotalInScene(string sc)
	{
		return ResLoadScene.getTotalInScene(sc);
	}


	public static SandyAssetLoader createFromRes(ResTempData dat)
	{
		dat.type=U3dObjectEnum.Gameobject_t;
		SandyAssetLoader tmp=new SandyAssetLoader();
		tmp.load(dat);
		return tmp;
	}


	//加载资源 不使用回调
	public static UnityEngine.GameObject immediateCreateFromRes(ResTempData dat)
	{
		UnityEngine.GameObject go= null;
		try{
			// Any exception from loading or instantiating is logged rather than rethrown, leaving
			// go null.
			UnityEngine.Object asset = UnityEngine.Resources.Load(dat.assetId);			
			go =UnityEngine.Object.Instantiate(asset) as UnityEngine.GameObject;
		}catch(Exception exc)
		{
			//平时有个widget没有被回收，也许是luaMonobehaviour没删除	
			LogError("createFromRes null,",dat.resId,exc);	
			
		}
		if(dat.parent!=null) SandyUITools.addChild(go,dat.parent.gameObject);
		return go;
	}

	//assetId应该带后缀.unity3d
	public static SandyAssetLoader createMaterial(ResTempData dat){
		dat.type=U3dObjectEnum.Material_t;
		SandyAssetLoader tmp=new SandyAssetLoader();
		tmp.load(dat);
		return tmp;
	}

	//音频支持

	public static SandyAssetLoader createAudio(ResTempData dat){
		dat.type=U3dObjectEnum.AudioClip_t;
		SandyAssetLoader tmp=new SandyAssetLoader();
		tmp.load(dat);
		return tmp;
	}
	
	public static bool isPrefab(string s)
	{
		// Treats a name as a prefab only when the last piece after splitting on '_' is exactly
		// "p"; a split giving "hero" and "p" yields true.
		string[] spl=StringUtils.split(s,'_');
		if(spl[spl.Length-1]=="p") return true;
		return false;
	}

	
}
